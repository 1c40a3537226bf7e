// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// Enumerations of Microsoft.Xna.Framework.Graphics with the XNA 3.x names and values.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>Blend factor of a colour or alpha blend (RenderState).</summary>
	public enum Blend
	{
		Zero = 1,
		One = 2,
		SourceColor = 4,
		InverseSourceColor = 8,
		SourceAlpha = 16,
		InverseSourceAlpha = 32,
		DestinationAlpha = 64,
		InverseDestinationAlpha = 128,
		DestinationColor = 256,
		InverseDestinationColor = 512,
		SourceAlphaSaturation = 1024,
		BothSourceAlpha = 2048,
		BothInverseSourceAlpha = 4096,
		BlendFactor = 8192,
		InverseBlendFactor = 16384,
	}

	/// <summary>Which triangle winding is culled.</summary>
	public enum CullMode
	{
		None = 1,
		CullClockwiseFace = 2,
		CullCounterClockwiseFace = 3,
	}

	/// <summary>How vertices are read into primitives.</summary>
	public enum PrimitiveType
	{
		PointList = 1,
		LineList = 2,
		LineStrip = 3,
		TriangleList = 4,
		TriangleStrip = 5,
		TriangleFan = 6,
	}

	/// <summary>Buffers cleared by GraphicsDevice.Clear.</summary>
	[Flags]
	public enum ClearOptions
	{
		Target = 1,
		DepthBuffer = 2,
		Stencil = 4,
	}

	/// <summary>Usage hints of a vertex or index buffer (XNA 3.x, with Points).</summary>
	[Flags]
	public enum BufferUsage
	{
		None = 0,
		WriteOnly = 8,
		DoNotClip = 32,
		Points = 64,
	}

	/// <summary>Size of one index in an IndexBuffer.</summary>
	public enum IndexElementSize
	{
		SixteenBits = 0,
		ThirtyTwoBits = 1,
	}

	/// <summary>Blending of SpriteBatch.Begin (XNA 3.x).</summary>
	public enum SpriteBlendMode
	{
		None = 0,
		AlphaBlend = 1,
		Additive = 2,
	}

	/// <summary>Sprite ordering of SpriteBatch.Begin.</summary>
	public enum SpriteSortMode
	{
		Deferred = 0,
		Immediate = 1,
		Texture = 2,
		BackToFront = 3,
		FrontToBack = 4,
	}

	/// <summary>Whether SpriteBatch or Effect restores the device state (XNA 3.x).</summary>
	public enum SaveStateMode
	{
		None = 0,
		SaveState = 1,
	}

	/// <summary>Mirroring of a sprite.</summary>
	[Flags]
	public enum SpriteEffects
	{
		None = 0,
		FlipHorizontally = 1,
		FlipVertically = 256,
	}

	/// <summary>Data format of one vertex element.</summary>
	public enum VertexElementFormat
	{
		Single = 0,
		Vector2 = 1,
		Vector3 = 2,
		Vector4 = 3,
		Color = 4,
		Byte4 = 5,
		Short2 = 6,
		Short4 = 7,
		Rgba32 = 8,
		NormalizedShort2 = 9,
		NormalizedShort4 = 10,
		Rg32 = 11,
		Rgba64 = 12,
		UInt101010 = 13,
		Normalized101010 = 14,
		HalfVector2 = 15,
		HalfVector4 = 16,
		Unused = 17,
	}

	/// <summary>Tessellator processing of one vertex element (XNA 3.x).</summary>
	public enum VertexElementMethod
	{
		Default = 0,
		UV = 4,
		LookUp = 5,
		LookUpPresampled = 6,
	}

	/// <summary>Meaning of one vertex element.</summary>
	public enum VertexElementUsage
	{
		Position = 0,
		BlendWeight = 1,
		BlendIndices = 2,
		Normal = 3,
		PointSize = 4,
		TextureCoordinate = 5,
		Tangent = 6,
		Binormal = 7,
		TessellateFactor = 8,
		Color = 10,
		Fog = 11,
		Depth = 12,
		Sample = 13,
	}

	/// <summary>Comparison of depth, stencil and alpha tests.</summary>
	public enum CompareFunction
	{
		Never = 1,
		Less = 2,
		Equal = 3,
		LessEqual = 4,
		Greater = 5,
		NotEqual = 6,
		GreaterEqual = 7,
		Always = 8,
	}

	/// <summary>How primitives are filled.</summary>
	public enum FillMode
	{
		Point = 1,
		WireFrame = 2,
		Solid = 3,
	}
}
