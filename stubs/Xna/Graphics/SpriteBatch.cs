// Stand-in for the XNA Framework 3.x sprite batch (shared/DESIGN.md §2). Sprites draw nothing;
// DrawString records its text and position as the frame's screen text (see StandIn).
using System;
using System.Text;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>
	/// Draws nothing, and DrawString passes visible text to StandIn.RecordString. Unlike XNA, which
	/// throws, Draw and DrawString work here without a prior Begin.
	/// </summary>
	public class SpriteBatch : IDisposable
	{
		GraphicsDevice m_device;

		public SpriteBatch(GraphicsDevice graphicsDevice)
		{
			m_device = graphicsDevice;
		}

		public GraphicsDevice GraphicsDevice { get { return m_device; } }

		#region Begin/End:
		public void Begin()
		{
		}

		public void Begin(SpriteBlendMode blendMode)
		{
		}

		public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
		{
		}

		public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix)
		{
		}

		public void End()
		{
		}
		#endregion

		#region Draw:
		public void Draw(Texture2D texture, Vector2 position, Color color)
		{
		}

		public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color)
		{
		}

		public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
		{
		}

		public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color)
		{
		}

		public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
		{
		}

		public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
		{
		}

		public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, SpriteEffects effects, float layerDepth)
		{
		}
		#endregion

		#region DrawString:
		public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
		{
			Record(spriteFont, text, position, color, Vector2.One);
		}

		public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
		{
			// Rotation and effects are ignored. The origin is scaled and subtracted, so origin
			// (10,4) at scale 2 from (100,50) records at (80,42).
			Record(spriteFont, text, position - origin * scale, color, new Vector2(scale));
		}

		public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
		{
			Record(spriteFont, text, position - origin * scale, color, scale);
		}

		public void DrawString(SpriteFont spriteFont, StringBuilder text, Vector2 position, Color color)
		{
			Record(spriteFont, text.ToString(), position, color, Vector2.One);
		}

		/// <summary>
		/// Records the text at its place on the screen (the viewport's corner added), unless it
		/// lies wholly outside the viewport or is drawn with no size.
		/// </summary>
		void Record(SpriteFont font, string text, Vector2 position, Color color, Vector2 scale)
		{
			if (text == null || scale.X <= 0 || scale.Y <= 0)
				return;
			Viewport viewport = m_device.Viewport;
			Vector2 size = font.MeasureString(text) * scale;
			if (position.X >= viewport.Width || position.Y >= viewport.Height || position.X + size.X <= 0 || position.Y + size.Y <= 0)
				return;
			StandIn.RecordString(text, new Vector2(position.X + viewport.X, position.Y + viewport.Y), color);
		}
		#endregion

		public void Dispose()
		{
		}
	}
}
