// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// RenderState only keeps the values set on it; nothing reads them to draw.

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>Device render states of XNA 3.x, with the XNA defaults.</summary>
	public class RenderState
	{
		public RenderState()
		{
			AlphaBlendEnable = false;
			AlphaSourceBlend = Blend.One;
			AlphaDestinationBlend = Blend.Zero;
			SourceBlend = Blend.One;
			DestinationBlend = Blend.Zero;
			DepthBufferEnable = true;
			DepthBufferWriteEnable = true;
			CullMode = CullMode.CullCounterClockwiseFace;
			PointSpriteEnable = false;
			PointSize = 1.0f;
			BlendFactor = Color.White;
			AlphaTestEnable = false;
		}

		public bool AlphaBlendEnable { get; set; }
		public Blend AlphaSourceBlend { get; set; }
		public Blend AlphaDestinationBlend { get; set; }
		public Blend SourceBlend { get; set; }
		public Blend DestinationBlend { get; set; }
		public bool DepthBufferEnable { get; set; }
		public bool DepthBufferWriteEnable { get; set; }
		public CullMode CullMode { get; set; }
		public bool PointSpriteEnable { get; set; }
		public float PointSize { get; set; }
		public Color BlendFactor { get; set; }
		public bool AlphaTestEnable { get; set; }
	}
}
