using System;
using System.Collections.Generic;
using System.IO;
using BeltaRo.UI.Widgets;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Classicard.Tests.BeltaRo
{
	public class ListBoxTests : IDisposable
	{
		const string FontXml =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
			"<XnaContent xmlns:Graphics=\"Microsoft.Xna.Framework.Content.Pipeline.Graphics\">\n" +
			"  <Asset Type=\"Graphics:FontDescription\">\n" +
			"    <FontName>Arial</FontName>\n" +
			"    <Size>14</Size>\n" +
			"    <Spacing>0</Spacing>\n" +
			"  </Asset>\n" +
			"</XnaContent>\n";

		string m_contentDir;
		WindowBaseServices m_services;

		public ListBoxTests()
		{
			m_contentDir = Path.Combine(Path.GetTempPath(), "ListBoxTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_contentDir);
			File.WriteAllText(Path.Combine(m_contentDir, "Menu.spritefont"), FontXml);
			ContentManager content = new ContentManager(null, m_contentDir);
			GraphicsDevice device = StandIn.CreateDevice(1280, 720);
			m_services = new WindowBaseServices(device, content.Load<SpriteFont>("Menu"), content, 10);
		}

		public void Dispose()
		{
			Directory.Delete(m_contentDir, true);
		}

		[Fact]
		public void ListBox_MovesFocusDownAndUp_WrappingAtBothEnds()
		{
			ListBox listBox = new ListBox(m_services, true, 10);
			listBox.Add("New game");
			listBox.Add("Options");
			listBox.Add("Quit");
			List<string> log = new List<string>();
			listBox.OnEvent += (sender, e) => log.Add(e + " " + ((ListBox)sender).Selected.Caption);

			listBox.MoveDown();
			listBox.MoveDown();
			listBox.MoveDown(); // past the bottom: back to the top
			listBox.MoveUp(); // past the top: to the bottom

			Assert.Equal(new[] { "Down Options", "Down Quit", "Down New game", "Up Quit" }, log);
		}

		[Fact]
		public void Grid_MovesThroughRowsAndColumns_LandingOnTheShortLastRowsLastCell()
		{
			Grid grid = new Grid(m_services, true, 10);
			grid.Columns = 3;
			for (int i = 0; i < 7; i++)
				grid.Add("Cell " + i); // rows 0 1 2 / 3 4 5 / 6
			List<string> log = new List<string>();
			grid.OnEvent += (sender, e) => log.Add(e + " " + grid.SelectedIdx);

			grid.MoveLeft(); // wraps to the end of the top row
			grid.MoveDown();
			grid.MoveDown(); // the last row has no third column: its last cell
			grid.MoveRight(); // alone in its row: no move, no event
			grid.MoveDown(); // wraps to the top row, same column
			grid.MoveUp(); // wraps to the last row

			Assert.Equal(new[] { "Up 2", "Down 5", "Down 6", "Down 0", "Up 6" }, log);
		}
	}
}
