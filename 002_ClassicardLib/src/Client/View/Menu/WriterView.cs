/*
 * Shows a screen of wrapped text over a full-screen picture. A TextWrapRect does the wrapping,
 * scrolling and drawing, and this view gives it the text, reacts to buttons and counts updates so
 * it can close itself. Draw paints the picture first so the text lands on top of it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using BeltaRo.Container;
using BeltaRo.Render;
using BeltaRo.Transition;

using Libs.Render;
using Libs.UI;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Render;

namespace ClassicardLib.Client.View.Menu
{
	public class WriterView : ViewBase
	{
		/// <summary>
		/// Lines scrolled per press; OnButtonStatusChanged turns this into pixels with the font's
		/// LineSpacing.
		/// </summary>
		const int m_speedFactor = 2;

		private int m_updateCounter;
		private int m_secondsVisible;

		private SpriteFont m_font;
		private TextWrapRect m_textWrapRect;

		private Texture2D m_texture;
		private Rectangle m_ImagePos;

		private SpriteBatch m_spriteBatch;

		/// <summary>
		/// Text in font over the whole screen, with the picture (Texture) filling it behind; it
		/// closes by itself after secondsVisible seconds, or never for 0.
		/// </summary>
		public WriterView(ClassicardLib.Client.View.GameBaseServices baseServices, SpriteFont font, int secondsVisible)
		{
			Viewport viewport = baseServices.Device.Viewport;
			m_font = font;
			m_secondsVisible = secondsVisible;
			m_spriteBatch = baseServices.SpriteBatch;
			m_ImagePos = new Rectangle(0, 0, viewport.Width, viewport.Height);
			m_textWrapRect = new TextWrapRect(baseServices.Device, null, font, baseServices.Config.MenuTransitionSteps);
			// The text keeps a tenth of the screen free on each side. On 1280x720 the rect is
			// (128, 72, 1024, 576).
			m_textWrapRect.Rect = new Rectangle(viewport.Width / 10, viewport.Height / 10, viewport.Width * 4 / 5, viewport.Height * 4 / 5);
			// Fades in from transparent.
			m_textWrapRect.Color = Vector4.One;
		}

		/// <summary>
		/// B, Back, A or Start close the view; up and down scroll the text m_speedFactor lines at
		/// a time, no further than its end.
		/// </summary>
		public override void OnButtonStatusChanged(IViewMgr viewMgr, BeltaRo.Input.VirtualButtons btn, bool bPressed)
		{
			if (!bPressed)
			{
				return;
			}
			int lines = 0;
			switch (btn)
			{
				case BeltaRo.Input.VirtualButtons.ButtonBack1:
				case BeltaRo.Input.VirtualButtons.ButtonBack2:
				case BeltaRo.Input.VirtualButtons.ButtonConfirm1:
				case BeltaRo.Input.VirtualButtons.ButtonStart:
					viewMgr.Close(this);
					return;
				case BeltaRo.Input.VirtualButtons.DpadUp:
				case BeltaRo.Input.VirtualButtons.ButtonUp:
				case BeltaRo.Input.VirtualButtons.JoystickUp:
					lines = -m_speedFactor;
					break;
				case BeltaRo.Input.VirtualButtons.DpadDown:
				case BeltaRo.Input.VirtualButtons.ButtonDown:
				case BeltaRo.Input.VirtualButtons.JoystickDown:
					lines = m_speedFactor;
					break;
			}
			// The furthest scroll is how far the text runs past the rect, and never below 0.
			// Example: 900 pixels of text in a 576-pixel rect allow positions from 0 to 324.
			int maxPos = System.Math.Max(0, m_textWrapRect.textHeight - m_textWrapRect.Rect.Height);
			// Any other button leaves lines at 0, so it only clamps the position back into range.
			m_textWrapRect.textPos = System.Math.Clamp(m_textWrapRect.textPos + lines * m_font.LineSpacing, 0, maxPos);
		}

		public override void Update(IViewMgr viewMgr)
		{
			m_textWrapRect.Update();
			// Assumes 60 updates a second. With secondsVisible 5 the view closes on the 301st
			// Update.
			if (m_secondsVisible > 0 && ++m_updateCounter > m_secondsVisible * 60)
			{
				viewMgr.Close(this);
			}
		}

		public override void Draw()
		{
			if (m_texture != null)
			{
				m_spriteBatch.Begin();
				// The gray tint draws the picture at about half brightness.
				m_spriteBatch.Draw(m_texture, m_ImagePos, Color.Gray);
				m_spriteBatch.End();
			}
			m_textWrapRect.Draw();
		}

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
				// Changes only m_font, which sets the scroll step. The wrap rect keeps the font it
				// was given in the constructor.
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
