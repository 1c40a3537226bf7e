// Stand-in for the XNA Framework 3.x graphics device (shared/DESIGN.md §2). There is no renderer:
// clears and draws do nothing; the viewport is real state, the back buffer's size.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>
	/// Holds the viewport, render states and buffers as plain state. It has no adapter or
	/// presentation parameters, and Dispose frees nothing, where XNA releases the device.
	/// </summary>
	public class GraphicsDevice : IDisposable
	{
		Viewport m_viewport;
		RenderState m_renderState = new RenderState();
		VertexStreamCollection m_vertices = new VertexStreamCollection();

		internal GraphicsDevice(int width, int height)
		{
			m_viewport = new Viewport { X = 0, Y = 0, Width = width, Height = height, MinDepth = 0, MaxDepth = 1 };
		}

		public Viewport Viewport
		{
			get { return m_viewport; }
			set { m_viewport = value; }
		}

		public RenderState RenderState { get { return m_renderState; } }
		public VertexDeclaration VertexDeclaration { get; set; }
		public VertexStreamCollection Vertices { get { return m_vertices; } }
		public IndexBuffer Indices { get; set; }

		public void Clear(Color color)
		{
		}

		public void Clear(ClearOptions options, Color color, float depth, int stencil)
		{
		}

		public void Clear(ClearOptions options, Color color, float depth, int stencil, Rectangle[] regions)
		{
		}

		public void DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int primitiveCount) where T : struct
		{
		}

		public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
		{
		}

		public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex, int numVertices, int startIndex, int primitiveCount)
		{
		}

		public void Dispose()
		{
		}
	}
}
