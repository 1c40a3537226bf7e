/*
 * Draws a black quad over the whole screen, with its opacity taken from the alpha of a
 * TransitionState colour. Setting Dim gives that state a colour with alpha DIM_ALPHA or 0. Update
 * advances the state each frame, and Draw reads the current alpha, skipping all work while it is
 * nearly zero.
 */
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
	public class FullscreenDim
	{
		TransitionState m_stateDim;
		BasicEffect m_effect;

		/// <summary>
		/// How dark the screen gets when dimmed.
		/// </summary>
		const float DIM_ALPHA = 0.7f;

		GraphicsDevice m_device;
		VertexDeclaration m_vertexDecl;
		VertexPositionColor[] m_vertices = new VertexPositionColor[4];

		/// <summary>
		/// A black layer over the whole screen, off until Dim turns it on.
		/// </summary>
		public FullscreenDim(GraphicsDevice device)
		{
			m_device = device;
			m_stateDim = new TransitionState(20);
			m_effect = new BasicEffect(device, null);
			m_effect.TextureEnabled = false;
			m_effect.DiffuseColor = Vector3.Zero;
			// Spans -1 to 1 on x and y, with near 0.5 and far 10. The effect's view stays at its
			// default, so the quad at z -1 lies inside this range and fills the screen.
			m_effect.Projection = Matrix.CreateOrthographicOffCenter(-1, 1, -1, 1, 0.5f, 10);
			m_vertexDecl = new VertexDeclaration(device, VertexPositionColor.VertexElements);
			for (int i = 0; i < m_vertices.Length; i++)
			{
				// Bit 0 of i picks x and bit 1 picks y, giving (-1,-1), (1,-1), (-1,1), (1,1): the
				// order a two-triangle strip needs.
				m_vertices[i].Position = new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, -1);
			}
		}

		/// <summary>
		/// Fades the dimming in (true) or out (false).
		/// </summary>
		public bool Dim
		{
			get { return m_stateDim.Color.W > 0; }
			set { m_stateDim.Color = new Vector4(0, 0, 0, value ? DIM_ALPHA : 0); }
		}

		public void Draw()
		{
			// Below this alpha the dimming cannot be seen, so nothing is drawn and no render state
			// is changed.
			if (Alpha < 0.0001f)
			{
				return;
			}
			m_device.VertexDeclaration = m_vertexDecl;
			m_device.RenderState.AlphaBlendEnable = true;
			// With the depth test off, the quad covers everything drawn before it.
			m_device.RenderState.DepthBufferEnable = false;
			m_device.RenderState.SourceBlend = Blend.SourceAlpha;
			m_device.RenderState.DestinationBlend = Blend.InverseSourceAlpha;
			m_effect.Alpha = Alpha;
			m_effect.Begin();
			foreach (EffectPass pass in m_effect.CurrentTechnique.Passes)
			{
				pass.Begin();
				m_device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.TriangleStrip, m_vertices, 0, 2);
				pass.End();
			}
			m_effect.End();
		}

		public float Alpha
		{
			get { return m_stateDim.Color.W; }
		}

		public void Update()
		{
			m_stateDim.Update();
		}
	}
}
