using System;
using System.Collections.Generic;
using BeltaRo.Input;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.BeltaRo
{
	public class VirtualGamepadTests : IDisposable
	{
		InputEventManager m_mgr;
		VirtualGamepad m_pad;
		List<string> m_events = new List<string>();

		public VirtualGamepadTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		/// <summary>
		/// An event as the tests note it: its frame, its button and + for a press or - for a
		/// release. The button goes by number, since aliased enum values have no fixed name.
		/// </summary>
		static string E(int frame, VirtualButtons btn, bool bPressed)
		{
			return frame + ":" + (int)btn + (bPressed ? "+" : "-");
		}

		/// <summary>
		/// A manager and gamepad as ViewMgr makes them, listening to every pad, that note each
		/// event.
		/// </summary>
		void MakeGamepad()
		{
			m_mgr = new InputEventManager();
			m_pad = new VirtualGamepad(m_mgr);
			m_pad.AddMapping(PlayerIndex.One);
			m_pad.AddMapping(PlayerIndex.Two);
			m_pad.AddMapping(PlayerIndex.Three);
			m_pad.AddMapping(PlayerIndex.Four);
			m_pad.OnButtonStatusChanged += (btn, bPressed) => m_events.Add(E(StandIn.Frame, btn, bPressed));
		}

		/// <summary>
		/// Runs frames as ViewMgr.Update does: the frame starts, then the manager scans.
		/// </summary>
		void Step(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				StandIn.BeginFrame();
				m_mgr.Scan();
			}
		}

		[Fact]
		public void PadButton_RaisesOnePressAndOneRelease()
		{
			MakeGamepad();
			StandIn.Input("A", "Up", "Back");
			Step(20);

			// A line holds its button for 3 frames, then 3 frames pass with nothing held. The
			// events carry the values the views compare with.
			Assert.Equal(new[]
			{
				E(1, VirtualButtons.ButtonA, true), E(4, VirtualButtons.ButtonA, false),
				E(7, VirtualButtons.DpadUp, true), E(10, VirtualButtons.DpadUp, false),
				E(13, VirtualButtons.ButtonBack2, true), E(16, VirtualButtons.ButtonBack2, false),
			}, m_events);
		}

		[Fact]
		public void HeldButton_RepeatsAfterTheDelayAtTheRate_OnlyWhenEnabled()
		{
			MakeGamepad();
			StandIn.Input("A");
			Step(6);
			Assert.Equal(new[] { E(1, VirtualButtons.BtnA, true), E(4, VirtualButtons.BtnA, false) }, m_events);

			// A line holds its button for 3 frames only, so the delay and rate are cut to fit.
			m_events.Clear();
			m_pad.ButtonRepeatEnabled = true;
			m_pad.RepeatDelay = 2;
			m_pad.RepeatRate = 1;
			StandIn.Input("A");
			Step(6);
			Assert.Equal(new[] { E(7, VirtualButtons.BtnA, true), E(9, VirtualButtons.BtnA, true), E(10, VirtualButtons.BtnA, false) }, m_events);

			m_events.Clear();
			m_pad.RepeatDelay = 1;
			m_pad.RepeatRate = 2;
			StandIn.Input("A");
			Step(6);
			Assert.Equal(new[] { E(13, VirtualButtons.BtnA, true), E(14, VirtualButtons.BtnA, true), E(16, VirtualButtons.BtnA, false) }, m_events);
		}

		[Fact]
		public void ButtonHeldWhenMade_RaisesOnlyItsRelease()
		{
			StandIn.Input("B");
			StandIn.BeginFrame();
			MakeGamepad();
			Step(5);

			Assert.Equal(new[] { E(4, VirtualButtons.B, false) }, m_events);
		}

		[Fact]
		public void ControllingPlayer_IsThePadThatPressed_AndAloneDecidesIsConnected()
		{
			MakeGamepad();
			StandIn.Input("Start");
			Step(1);
			Assert.True(m_pad.IsConnected);
			Assert.Equal(PlayerIndex.One, m_pad.SYS_SetControllingPlayerNow());

			StandIn.SetConnected(PlayerIndex.Two, true);
			StandIn.SetConnected(PlayerIndex.One, false);
			Step(1);
			Assert.False(m_pad.IsConnected);

			StandIn.SetConnected(PlayerIndex.One, true);
			Step(1);
			Assert.True(m_pad.IsConnected);
		}
	}
}
