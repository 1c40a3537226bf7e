using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using BeltaRo.Debug;
using BeltaRo.Container;
using BeltaRo.Math;
using BeltaRo.Render;
using BeltaRo.Transition;
using BeltaRo.Helpers;
using BeltaRo.Extensions;

using Libs.Render;
using Libs.Render.Concepts.Facade; 
using Libs.Util.Concepts.Facade;
using Libs.UI.Concepts.Facade;
using Libs.UI;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Render;

namespace ClassicardLib.Client.View.Menu
{
	/// <summary>
	/// Shows wrapped text with an optional headline, shadow and image; the text settings go to the
	/// TextWrapRect it holds.
	/// </summary>
	public class WriterView : ViewBase
	{
		const int m_speedFactor = 2;

		private int m_updateCounter;
		private int m_secondsVisible;

		private SpriteFont m_font;
		private TextWrapRect m_textWrapRect;

		private Texture2D m_texture;
		private Rectangle m_ImagePos;

		public Texture2D Texture
		{
			get { return m_texture; }
			set { m_texture = value; }
		}

		public Rectangle Rect
		{
			set { m_textWrapRect.Rect = value; }
			get { return m_textWrapRect.Rect; }
		}

		public SpriteFont Font
		{
			set 
			{
				// Only a different font is stored; setting the same font again changes nothing.
				if(m_font != value)
				{
					m_font = value;
				}
			}

			get { return m_font; }
		}

		public void SetText(string text)
		{
			m_textWrapRect.Text = text;
		}

		public void SetHeadline(string text)
		{
			m_textWrapRect.HeadlineString = text;
		}

		public void SetHeadlineFont(SpriteFont font)
		{
			m_textWrapRect.HeadlineFont = font;
		}

		public bool ShadowEffect
		{
			set { m_textWrapRect.ShadowEffect = value; }
			get { return m_textWrapRect.ShadowEffect; }
		}
	}
}
