/*
 * Tests ViewNetworkSessionCreate and ViewNetworkSessionJoin, which hand a NetworkSession to their
 * receiver (m_results.Add) and then close. Anything in m_results that can be disposed is disposed
 * after each test, including a host session added directly. The closing test first counts how many
 * frames a dialog needs to deliver. It then closes an identical dialog one frame sooner and checks
 * that the abandoned session neither stayed alive nor reached the receiver.
 */
using System;
using System.Collections.Generic;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.LibsUILegacy
{
	public class NetworkSessionDialogTests : IDisposable
	{
		ViewTestBed m_bed = new ViewTestBed();
		List<object> m_results = new List<object>();

		public void Dispose()
		{
			// Sessions from dialogs and sessions made directly are ended alike.
			foreach (object result in m_results)
			{
				if (result is IDisposable)
					((IDisposable)result).Dispose();
			}
			m_bed.Dispose();
		}

		static NetworkSession Host(NetworkSessionType type)
		{
			IAsyncResult result = NetworkSession.BeginCreate(type, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, 4, 0, new NetworkSessionProperties(), null, null);
			return NetworkSession.EndCreate(result);
		}

		static AvailableNetworkSessionCollection Find(NetworkSessionType type)
		{
			IAsyncResult result = NetworkSession.BeginFind(type, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, new NetworkSessionProperties(), null, null);
			return NetworkSession.EndFind(result);
		}

		[Fact]
		public void Create_SignsInAndHostsTheSession_HandingItToTheReceiver()
		{
			m_bed.Push(new ViewNetworkSessionCreate<ViewBaseServices>(m_bed.Services, "Creating", "Please wait", new NetworkSessionProperties(),
				m_results.Add, new NetSessionConfig(PlayerIndex.One, NetworkSessionType.Local, true)));
			m_bed.Settle();

			Assert.Equal(0, m_bed.ViewMgr.Count);
			NetworkSession session = Assert.IsType<NetworkSession>(Assert.Single(m_results));
			Assert.True(session.IsHost);
			Assert.Equal(NetworkSessionType.Local, session.SessionType);
			// The created session has host migration off and join in progress on.
			Assert.False(session.AllowHostMigration);
			Assert.True(session.AllowJoinInProgress);
		}

		/// <summary>
		/// Pushes the dialog and runs frames until it hands on its result; a second dialog pushed
		/// once the first has gone and run a frame less is still waiting for its session.
		/// </summary>
		int FramesToResult(IView dialog)
		{
			int count = m_results.Count;
			m_bed.Push(dialog);
			int frames = 0;
			// Stops at the first new result or after 600 frames, and returns the number of frames
			// run.
			while (m_results.Count == count && frames < 600)
			{
				m_bed.Frames(1);
				frames++;
			}
			return frames;
		}

		ViewNetworkSessionCreate<ViewBaseServices> Create(NetworkSessionType type)
		{
			return new ViewNetworkSessionCreate<ViewBaseServices>(m_bed.Services, "Creating", "Please wait", new NetworkSessionProperties(),
				m_results.Add, new NetSessionConfig(PlayerIndex.One, type, true));
		}

		[Fact]
		public void ClosedWhileCreatingOrJoining_EndsTheSessionThatNoReceiverGot()
		{
			// The first create delivers the host session, and its frame count is kept.
			int frames = FramesToResult(Create(NetworkSessionType.SystemLink));
			NetworkSession host = Assert.IsType<NetworkSession>(Assert.Single(m_results));
			m_bed.ViewMgr.CloseAll();
			m_bed.Push(Create(NetworkSessionType.SystemLink));
			// One frame short, so the second create is closed before it can deliver.
			m_bed.Frames(frames - 1);
			m_bed.ViewMgr.CloseAll();
			AvailableNetworkSessionCollection found = Find(NetworkSessionType.SystemLink);
			// Only the host's session is found, so the abandoned created session was ended.
			Assert.Single(found);

			frames = FramesToResult(new ViewNetworkSessionJoin<ViewBaseServices>(m_bed.Services, "Joining", "Please wait", m_results.Add, found[0]));
			// The first join delivers as the second result.
			Assert.IsType<NetworkSession>(m_results[1]);
			m_bed.ViewMgr.CloseAll();
			m_bed.Push(new ViewNetworkSessionJoin<ViewBaseServices>(m_bed.Services, "Joining", "Please wait", m_results.Add, found[0]));
			m_bed.Frames(frames - 1);
			m_bed.ViewMgr.CloseAll();
			// The host is updated so that it takes note of the abandoned join. It then has only
			// itself and the first joiner, and the receiver still holds just two sessions.
			host.Update();
			Assert.Equal(2, host.AllGamers.Count);
			Assert.Equal(2, m_results.Count);
		}

		[Fact]
		public void Join_JoinsTheFoundSession_HandingItToTheReceiver()
		{
			NetworkSession host = Host(NetworkSessionType.SystemLink);
			// Added to the results so that Dispose ends it.
			m_results.Add(host);
			AvailableNetworkSessionCollection found = Find(NetworkSessionType.SystemLink);

			m_bed.Push(new ViewNetworkSessionJoin<ViewBaseServices>(m_bed.Services, "Joining", "Please wait", m_results.Add, found[0]));
			m_bed.Settle();

			Assert.Equal(0, m_bed.ViewMgr.Count);
			NetworkSession joined = Assert.IsType<NetworkSession>(m_results[1]);
			Assert.False(joined.IsHost);
			// The host and the joining gamer.
			Assert.Equal(2, joined.AllGamers.Count);
		}
	}
}
