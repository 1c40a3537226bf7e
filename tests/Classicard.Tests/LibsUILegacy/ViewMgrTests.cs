/*
 * Tests ViewMgr's stack through ViewTestBed using LogView. LogView writes focus and resize events
 * and its own disposal into a shared list, counts Update and ResidentUpdate calls, and closes
 * itself from Update when CloseNow is set. The tests fix how focus is handed on when views are
 * pushed and closed. They also check that a Solid view on top stops Update for views below while
 * ResidentUpdate goes on for resident ones, that a Transparent view on top does not stop them, and
 * that CloseAll disposes every view.
 */
using System;
using System.Collections.Generic;
using Libs.UI.Legacy;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.LibsUILegacy
{
	/// <summary>
	/// A view that logs what the manager tells it and closes itself when asked to.
	/// </summary>
	class LogView : ViewBaseEx
	{
		public string Name;
		public List<string> Log;
		/// <summary>
		/// Solid stops the views below from updating; Transparent lets them run.
		/// </summary>
		public ViewRenderMode Mode = ViewRenderMode.Solid;
		public bool CloseNow;
		public int Updates;
		public int ResidentUpdates;

		public LogView(string name, List<string> log)
		{
			Name = name;
			Log = log;
		}

		public override ViewRenderMode RenderMode { get { return Mode; } }

		public override void OnEvent(ViewEvent viewEvent, bool b)
		{
			// Focus has second names, so the value is not printed by name.
			Log.Add(Name + " " + (viewEvent == ViewEvent.Focus ? "Focus" : "Resized") + " " + b);
		}

		public override void Update(IViewMgr viewMgr)
		{
			Updates++;
			if (CloseNow)
			{
				// Cleared first, so the close is asked for only once.
				CloseNow = false;
				viewMgr.Close(this);
			}
		}

		public override void ResidentUpdate(IViewMgr viewMgr)
		{
			ResidentUpdates++;
		}

		public override void Dispose()
		{
			// Logged before the base disposal, so the log shows when disposal starts.
			Log.Add(Name + " disposed");
			base.Dispose();
		}
	}

	public class ViewMgrTests : IDisposable
	{
		ViewTestBed m_bed = new ViewTestBed();
		List<string> m_log = new List<string>();

		public void Dispose()
		{
			m_bed.Dispose();
		}

		[Fact]
		public void Push_MovesFocusToTheNewView_AndClosingItGivesFocusBack()
		{
			LogView menu = new LogView("menu", m_log);
			LogView dialog = new LogView("dialog", m_log);
			m_bed.Push(menu);
			m_bed.Settle();
			m_bed.Push(dialog);
			m_bed.Settle();
			Assert.Equal(2, m_bed.ViewMgr.Count);

			dialog.CloseNow = true;
			m_bed.Settle();

			// The dialog is disposed before the menu gets focus back.
			Assert.Equal(new[] { "menu Focus True", "menu Focus False", "dialog Focus True", "dialog Focus False", "dialog disposed", "menu Focus True" }, m_log);
			Assert.Equal(1, m_bed.ViewMgr.Count);
			Assert.True(dialog.IsDisposed);
			Assert.False(menu.IsDisposed);
		}

		[Fact]
		public void Update_SolidViewOnTop_StopsTheViewBelow_ButResidentUpdatesGoOn()
		{
			// Only the game view is resident, so only it gets ResidentUpdate while covered.
			LogView game = new LogView("game", m_log) { IsResident = true };
			LogView pause = new LogView("pause", m_log);
			m_bed.Push(game);
			m_bed.Settle();
			m_bed.Push(pause);
			m_bed.Settle();

			int updates = game.Updates;
			int residentUpdates = game.ResidentUpdates;
			m_bed.Frames(5);

			// Over 5 frames the covered game view gets no Update but one ResidentUpdate per frame;
			// the non-resident pause view gets none.
			Assert.Equal(updates, game.Updates);
			Assert.Equal(residentUpdates + 5, game.ResidentUpdates);
			Assert.Equal(0, pause.ResidentUpdates);
		}

		[Fact]
		public void Update_TransparentViewOnTop_KeepsTheViewBelowRunning()
		{
			LogView game = new LogView("game", m_log);
			LogView dialog = new LogView("dialog", m_log) { Mode = ViewRenderMode.Transparent };
			m_bed.Push(game);
			m_bed.Settle();
			m_bed.Push(dialog);
			m_bed.Settle();

			int updates = game.Updates;
			m_bed.Frames(5);

			// The game view below gets one Update per frame.
			Assert.Equal(updates + 5, game.Updates);
		}

		[Fact]
		public void Close_LastView_LeavesTheManagerEmpty()
		{
			LogView only = new LogView("only", m_log);
			m_bed.Push(only);
			m_bed.Settle();

			only.CloseNow = true;
			m_bed.Settle();

			Assert.Equal(0, m_bed.ViewMgr.Count);
			// The last view to close is disposed as well.
			Assert.True(only.IsDisposed);
		}

		[Fact]
		public void CloseAll_DisposesEveryView_AndTheNextViewGetsTheFocus()
		{
			LogView menu = new LogView("menu", m_log);
			LogView dialog = new LogView("dialog", m_log);
			m_bed.Push(menu);
			m_bed.Settle();
			m_bed.Push(dialog);
			m_bed.Settle();

			m_bed.ViewMgr.CloseAll();
			m_bed.Settle();
			Assert.True(menu.IsDisposed);
			Assert.True(dialog.IsDisposed);

			m_log.Clear();
			m_bed.Push(new LogView("next", m_log));
			m_bed.Settle();
			// Only the new view logs focus; the closed views log nothing more.
			Assert.Equal(new[] { "next Focus True" }, m_log);
		}
	}
}
