/*
 * Runs legacy UI views through a fresh ViewTestBed per test, disposed after each one. The text
 * test drives a TextWrapRect by hand between BeginDraw and EndDraw and reads back the drawn lines.
 * The game test hosts a TestGameView inside TestVirtualViewGame over a VirtualNetClient on a local
 * session. It then checks connection, updates, focus and teardown once the view sets
 * CloseRequested.
 */
using System;
using System.Collections.Generic;
using Classicard.Tests.LibsNet;
using Libs.Net;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Game;
using Libs.UI.Legacy.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.LibsUILegacy
{
	/// <summary>
	/// A game view that notes its connection, updates and focus, and asks to close when told.
	/// </summary>
	class TestGameView : ViewBase, IVirtualNetClientCallback, IViewGame
	{
		/// <summary>
		/// Set by OnConnectionReady; the test expects a NodeShadow here.
		/// </summary>
		public object Main;
		public int Updates;
		/// <summary>
		/// One entry per SetFocus call, in order, so the test can require exactly one focus gain.
		/// </summary>
		public List<bool> Focus = new List<bool>();

		public bool CloseRequested { get; set; }
		public bool DEBUG_HasPendingCmd { get { return false; } }

		public void SetFocus(bool bHasFocus) { Focus.Add(bHasFocus); }
		public void OnConnectionReady(byte connId, object mainObject) { Main = mainObject; }
		public void OnDisconnected(DisconnectReason reason) { }
		public override void Update(IViewMgr viewMgr) { Updates++; }
	}

	class TestVirtualViewGame : VirtualViewGameBase<ViewBaseServices, TestGameView>
	{
		public TestVirtualViewGame(ViewBaseServices baseServices, VirtualNetClient netClient, TestGameView view)
			: base(baseServices, netClient, view)
		{
		}

		protected override bool DevShowShadowStats { get { return true; } }
	}

	public class ViewTests : IDisposable
	{
		ViewTestBed m_bed = new ViewTestBed();

		public void Dispose()
		{
			m_bed.Dispose();
		}

		[Fact]
		public void TextWrapRect_WrapsAtTheWidth_FadesIn_AndScrollsLinesOutOfTheRectangle()
		{
			// The test font is 9 pixels a character and 19 a line: 10 characters, 2 lines.
			TextWrapRect text = new TextWrapRect(m_bed.Services.Device, null, m_bed.Services.UITexMgr.Font, 4);
			text.Rect = new Rectangle(100, 100, 90, 38);
			// Wraps as "one two" (7 characters) and "three four" (10), because "one two three"
			// would need 13 of the 10 that fit.
			text.Text = "one two three four";
			text.Color = new Vector4(1, 1, 1, 1);
			// Two lines at 19 pixels each.
			Assert.Equal(38, text.textHeight);

			StandIn.BeginDraw();
			text.Draw();
			StandIn.EndDraw();
			Assert.Empty(StandIn.ScreenText); // not faded in yet

			// Four updates are enough for the text to show.
			for (int i = 0; i < 4; i++)
				text.Update();
			StandIn.BeginDraw();
			text.Draw();
			StandIn.EndDraw();
			Assert.Equal(new[] { "one two", "three four" }, StandIn.ScreenText);

			// With the credits effect and a speed of one line height, a single Update moves
			// textPos to 19, which scrolls "one two" out of the rectangle.
			text.CreditsEffect = true;
			text.textSpeed = 19;
			text.Update();
			StandIn.BeginDraw();
			text.Draw();
			StandIn.EndDraw();
			Assert.Equal(19, text.textPos);
			Assert.Equal(new[] { "three four" }, StandIn.ScreenText);
		}

		[Fact]
		public void VirtualViewGameBase_ConnectsAndRunsTheGameView_AndClosesWhenItAsks()
		{
			ServerSide server = new ServerSide();
			ClientSide client = new ClientSide();
			// Local session for Pad One's gamer, at most 4 gamers and no private slots.
			IAsyncResult result = NetworkSession.BeginCreate(NetworkSessionType.Local, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, 4, 0, new NetworkSessionProperties(), null, null);
			using (VirtualNetClient net = new VirtualNetClient())
			{
				net.SetSession(NetworkSession.EndCreate(result));
				net.Configure(client, client, client, 9);
				net.StartServer(client, server);
				TestGameView game = new TestGameView();
				TestVirtualViewGame host = new TestVirtualViewGame(m_bed.Services, net, game);

				m_bed.Push(host);
				// Gives the host time to connect, take focus and update the view.
				m_bed.Settle();
				Assert.IsType<NodeShadow>(game.Main);
				Assert.True(game.Updates > 0);
				Assert.Equal(new[] { true }, game.Focus);

				// The host sees the flag and leaves the manager, disposing itself and the view.
				game.CloseRequested = true;
				m_bed.Settle();
				Assert.Equal(0, m_bed.ViewMgr.Count);
				Assert.True(host.IsDisposed);
				Assert.True(game.IsDisposed);
			}
		}
	}
}
