using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Libs.Audio.Concepts;
using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.Render;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	public class TrialInfo : ViewBaseEx
	{
		TextWrapRect m_textWrap;

		/// <summary>
		/// Opaque rendering, so views behind this one need not be drawn.
		/// </summary>
		public override ViewRenderMode RenderMode  { get { return ViewRenderMode.Opaque; } }
	}
}
