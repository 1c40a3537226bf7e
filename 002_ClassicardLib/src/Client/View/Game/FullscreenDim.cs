using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Libs.Audio;
using Libs.Render;

using ClassicardLib.Properties;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.Model;
using Libs.Util;
using Libs.UI.Menu;

using ClassicardLib.Client.View.Menu;
using ClassicardLib.Shared.Model;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Transition;
using Libs.Render.Particles;
using Lib.Storage;
using ClassicardLib.Client.Persistence;

namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// Full-screen dimming layer; its opacity comes from the transition color.
	/// </summary>
	public class FullscreenDim
	{
		TransitionState m_stateDim;
		BasicEffect m_effect;

		public float Alpha
		{
			// Opacity is the W component of the transition color.
			get { return m_stateDim.Color.W; }
		}

		/// <summary>
		/// Must run each frame so the dim transition progresses.
		/// </summary>
		public void Update()
		{
			m_stateDim.Update();
		}
	}
}
