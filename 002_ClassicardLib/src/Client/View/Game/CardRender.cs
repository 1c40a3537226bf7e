using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Render;
using BeltaRo.Container;

using Libs.Render;

using ClassicardLib.Client.View.Transition;

namespace ClassicardLib.Client.View.Game
{
	public partial class CardRender
	{
		/// <summary>
		/// MAX_CARDS 53 is room for one full deck plus one extra card.
		/// </summary>
		const int	MaxInstances = 32;

		const int	MAX_CARDS = 53;

		/// <summary>
		/// The per-instance arrays are filled in groups of at most MaxInstances cards for each
		/// draw.
		/// </summary>
		Vector2[]	m_instanceTexCoord;
		Vector4[]	m_instanceColor;
		Vector4[]	m_instanceColorOverlay;

		Texture2D	m_tex;
		Texture2D	m_texSelection;

		private Vector2[]	m_cardTexCoord;

		private Vector4[]	m_color;
		private Vector4[]	m_colorOverlay;

		IGameTextureManager m_texMgr;

		Matrix		m_projectionMatrix;
		Matrix		m_viewMatrix;

		public Matrix Projection
		{
			get { return m_projectionMatrix; }
			set { m_projectionMatrix = value; }
		}

		public Matrix View
		{
			get { return m_viewMatrix; }
			set { m_viewMatrix = value; }
		}
	}
}
