using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.Render;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	/// <summary>
	/// The notice shown once at start in trial mode: what the trial allows, in the middle of an
	/// otherwise black screen. A, B, Start or Back close it.
	/// </summary>
	public class TrialInfo : ViewBaseEx
	{
		TextWrapRect m_textWrap;

		public TrialInfo(GameBaseServices baseServices)
		{
			Viewport viewport = baseServices.Device.Viewport;
			m_textWrap = new TextWrapRect(baseServices.Device, null, baseServices.TexMgr.Font, baseServices.Config.MenuTransitionSteps);
			m_textWrap.Rect = new Rectangle(viewport.Width * 3 / 20, viewport.Height / 4, viewport.Width * 7 / 10, viewport.Height / 2);
			m_textWrap.Alignment = TextWrapRect.TextAlignment.Center;
			m_textWrap.ShadowEffect = true;
			m_textWrap.Text = ClassicardLib.Properties.Strings.TEXT_TRIAL_MODE_INFO;
			// Fades in from transparent.
			m_textWrap.Color = Vector4.One;
		}

		public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
		{
			if (bPressed && (btn == VirtualButtons.ButtonConfirm1 || btn == VirtualButtons.ButtonBack1
				|| btn == VirtualButtons.ButtonStart || btn == VirtualButtons.ButtonBack2))
			{
				viewMgr.Close(this);
			}
		}

		public override void Update(IViewMgr viewMgr)
		{
			m_textWrap.Update();
		}

		public override void Draw()
		{
			m_textWrap.Draw();
		}

		/// <summary>
		/// Opaque rendering, so views behind this one need not be drawn.
		/// </summary>
		public override ViewRenderMode RenderMode  { get { return ViewRenderMode.Opaque; } }
	}
}
