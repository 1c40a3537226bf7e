using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using UnaBase = BeltaRo.Base;
using UnaInput = BeltaRo.Input;
using BeltaRo.Transition;
using LibsUi = Libs.UI;
using LibsUiWidgets = Libs.UI.Legacy.Widgets;
using LibsRender = Libs.Render;
using LibsAudio = Libs.Audio;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.View.Game
{
	public class MenuSelectSuite : MenuBase
	{
		// Layout
		private const int ICON_SIZE = 64;
		private const int ICON_SPACE = 4;
		private const int XBORDER = 9;
		private const int YBORDER = 5;

		private string m_activeText;

		// Colors
		private TransitionVector4 m_color;
			
		private static readonly CardSuite[] g_suites =
		{ 
			CardSuite.Spades,
			CardSuite.Hearts, 
			CardSuite.Clubs,
			CardSuite.Diamonds
		};

		private TransitionVector2[] m_items;
		private int m_selectedItem;
		private int m_textHeight;

		// State
		private enum State
		{
			Ready = 0,
			DoSelection,
			SelectionDone
		}

		private State m_selectionState;
		private int m_commandVersion;

		private Microsoft.Xna.Framework.Graphics.SpriteFont m_font;
	}
}
