/*
 * Tests the legacy menus through ViewTestBed's scripted pad input, its screen text and its sound
 * log. TestMenu records each list event and the caption selected at that moment. MenuAreYouSure is
 * checked to call its receiver only on YES. MenuList is checked to keep a valid selection after
 * moves on an empty list.
 */
using System;
using System.Collections.Generic;
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.View;
using Xunit;

namespace Classicard.Tests.LibsUILegacy
{
	/// <summary>
	/// A list menu of three items that notes the events its list raises, leaving their handling
	/// to ViewMenu2.
	/// </summary>
	class TestMenu : ViewMenu2<ViewBaseServices>
	{
		public List<WidgetEvent> Events = new List<WidgetEvent>();
		public List<string> Selected = new List<string>();

		public TestMenu(ViewBaseServices baseServices)
			: base(baseServices, false)
		{
			ListBox.Add("New game");
			ListBox.Add("Options");
			ListBox.Add("Quit");
		}

		protected override bool OnWidgetEvent(IViewMgr viewMgr, object sender, WidgetEvent widgetEvent)
		{
			Events.Add(widgetEvent);
			// Read when the event is raised, so it shows the selection after any move has been
			// made.
			Selected.Add(ListBox.Selected.Caption);
			return false;
		}
	}

	public class MenuTests : IDisposable
	{
		ViewTestBed m_bed = new ViewTestBed();

		public void Dispose()
		{
			m_bed.Dispose();
		}

		[Fact]
		public void ViewMenu2_PadMovesAndExecutes_WithItsSounds_AndBackClosesIt()
		{
			TestMenu menu = new TestMenu(m_bed.Services);
			m_bed.Push(menu);
			m_bed.Settle();
			Assert.Equal(new[] { "New game", "Options", "Quit" }, m_bed.Screen);

			m_bed.Play("Down", "A");
			Assert.Equal(new[] { WidgetEvent.Down, WidgetEvent.Execute }, menu.Events);
			// Down has already moved to Options when its event is raised, so both entries read
			// Options.
			Assert.Equal(new[] { "Options", "Options" }, menu.Selected);
			// Each pad action plays one sound: Move for Down and Select for A.
			Assert.Equal(new[] { MenuSound.Move, MenuSound.Select }, m_bed.Sounds.Sounds);

			m_bed.Play("Back");
			// Back raises Close as the third event and plays Out; the menu is then removed and
			// disposed.
			Assert.Equal(WidgetEvent.Close, menu.Events[2]);
			Assert.Equal(MenuSound.Out, m_bed.Sounds.Sounds[2]);
			Assert.Equal(0, m_bed.ViewMgr.Count);
			Assert.True(menu.IsDisposed);
		}

		[Fact]
		public void MenuAreYouSure_Yes_CallsTheReceiverWithNull_AndCloses()
		{
			List<object> results = new List<object>();
			MenuAreYouSure<ViewBaseServices> dialog = new MenuAreYouSure<ViewBaseServices>(m_bed.Services, results.Add, "Leave the table?");
			m_bed.Push(dialog);
			m_bed.Settle();
			// The title comes first, then YES and NO. YES starts selected, so A alone picks it.
			Assert.Equal(new[] { "Leave the table?", "YES", "NO" }, m_bed.Screen);

			m_bed.Play("A");

			// YES hands null to the receiver, exactly once.
			Assert.Equal(new object[] { null }, results);
			Assert.Equal(0, m_bed.ViewMgr.Count);
		}

		[Fact]
		public void MenuAreYouSure_No_ClosesWithoutCallingTheReceiver()
		{
			List<object> results = new List<object>();
			MenuAreYouSure<ViewBaseServices> dialog = new MenuAreYouSure<ViewBaseServices>(m_bed.Services, results.Add);
			m_bed.Push(dialog);
			m_bed.Settle();
			// With no title passed, the dialog shows a default containing EXIT.
			Assert.Contains("EXIT", m_bed.Screen);

			// Down moves to NO, and A picks it.
			m_bed.Play("Down", "A");

			Assert.Empty(results);
			Assert.Equal(0, m_bed.ViewMgr.Count);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MenuList_UpAndDownWithNoItems_LeaveTheFirstItemSelected(bool bWrapAround)
		{
			MenuList menu = new MenuList(string.Empty, bWrapAround);
			menu.SendMenuEvent(MenuEvent.EMenuEventDown);
			menu.SendMenuEvent(MenuEvent.EMenuEventUp);

			MenuItem item = menu.AddMenuItem("Only");
			// For both wrap settings, moves on an empty list leave the first item added selected.
			Assert.Same(item, menu.SelectedItem);
		}
	}
}
