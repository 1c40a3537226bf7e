// Stand-in for the XNA Framework 3.x textures (shared/DESIGN.md §2): a texture is its size, read
// from the PNG header by the content manager; there are no pixels.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
	public abstract class Texture : IDisposable
	{
		public string Name { get; set; }

		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			IsDisposed = true;
		}
	}

	public class Texture2D : Texture
	{
		int m_width;
		int m_height;

		public Texture2D(GraphicsDevice graphicsDevice, int width, int height)
		{
			m_width = width;
			m_height = height;
		}

		public int Width { get { return m_width; } }
		public int Height { get { return m_height; } }
	}
}
