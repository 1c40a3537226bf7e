// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// Vertex declarations, vertex and index buffers, vertex streams and the built-in vertex structs.
// Buffers keep the bytes written with SetData so GetData reads them back; nothing draws them.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>One element of a vertex format (XNA 3.x constructor).</summary>
	public struct VertexElement
	{
		public VertexElement(short stream, short offset, VertexElementFormat elementFormat,
			VertexElementMethod elementMethod, VertexElementUsage elementUsage, byte usageIndex)
		{
			Stream = stream;
			Offset = offset;
			VertexElementFormat = elementFormat;
			VertexElementMethod = elementMethod;
			VertexElementUsage = elementUsage;
			UsageIndex = usageIndex;
		}

		public short Stream { get; set; }
		public short Offset { get; set; }
		public VertexElementFormat VertexElementFormat { get; set; }
		public VertexElementMethod VertexElementMethod { get; set; }
		public VertexElementUsage VertexElementUsage { get; set; }
		public byte UsageIndex { get; set; }
	}

	/// <summary>A vertex format for the device (XNA 3.x: built from a device and elements).</summary>
	public class VertexDeclaration : IDisposable
	{
		private readonly GraphicsDevice m_graphicsDevice;
		private readonly VertexElement[] m_elements;
		private bool m_isDisposed;

		public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements)
		{
			if (elements == null)
				throw new ArgumentNullException("elements");
			m_graphicsDevice = graphicsDevice;
			m_elements = (VertexElement[])elements.Clone();
		}

		public GraphicsDevice GraphicsDevice
		{
			get { return m_graphicsDevice; }
		}

		public bool IsDisposed
		{
			get { return m_isDisposed; }
		}

		public VertexElement[] GetVertexElements()
		{
			return (VertexElement[])m_elements.Clone();
		}

		/// <summary>Bytes per vertex of one stream: the end of its furthest element.</summary>
		public static int GetVertexStrideSize(VertexElement[] elements, int stream)
		{
			if (elements == null)
				throw new ArgumentNullException("elements");
			int stride = 0;
			foreach (VertexElement element in elements)
			{
				if (element.Stream != stream)
					continue;
				int end = element.Offset + GetFormatSize(element.VertexElementFormat);
				if (end > stride)
					stride = end;
			}
			return stride;
		}

		private static int GetFormatSize(VertexElementFormat format)
		{
			switch (format)
			{
				case VertexElementFormat.Single:
				case VertexElementFormat.Color:
				case VertexElementFormat.Byte4:
				case VertexElementFormat.Short2:
				case VertexElementFormat.Rgba32:
				case VertexElementFormat.NormalizedShort2:
				case VertexElementFormat.Rg32:
				case VertexElementFormat.UInt101010:
				case VertexElementFormat.Normalized101010:
				case VertexElementFormat.HalfVector2:
					return 4;
				case VertexElementFormat.Vector2:
				case VertexElementFormat.Short4:
				case VertexElementFormat.NormalizedShort4:
				case VertexElementFormat.Rgba64:
				case VertexElementFormat.HalfVector4:
					return 8;
				case VertexElementFormat.Vector3:
					return 12;
				case VertexElementFormat.Vector4:
					return 16;
				default:
					return 0;
			}
		}

		public void Dispose()
		{
			m_isDisposed = true;
		}
	}

	/// <summary>A vertex buffer (XNA 3.x constructor with a size in bytes).</summary>
	public class VertexBuffer : IDisposable
	{
		private readonly GraphicsDevice m_graphicsDevice;
		private readonly BufferUsage m_bufferUsage;
		private readonly byte[] m_bytes;
		private bool m_isDisposed;

		public VertexBuffer(GraphicsDevice graphicsDevice, int sizeInBytes, BufferUsage usage)
		{
			if (sizeInBytes < 0)
				throw new ArgumentOutOfRangeException("sizeInBytes");
			m_graphicsDevice = graphicsDevice;
			m_bufferUsage = usage;
			m_bytes = new byte[sizeInBytes];
		}

		public GraphicsDevice GraphicsDevice
		{
			get { return m_graphicsDevice; }
		}

		public BufferUsage BufferUsage
		{
			get { return m_bufferUsage; }
		}

		public int SizeInBytes
		{
			get { return m_bytes.Length; }
		}

		public bool IsDisposed
		{
			get { return m_isDisposed; }
		}

		public void SetData<T>(T[] data) where T : struct
		{
			BufferBytes.Write(m_bytes, 0, data, 0, data == null ? 0 : data.Length, 0);
		}

		public void SetData<T>(T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Write(m_bytes, 0, data, startIndex, elementCount, 0);
		}

		public void SetData<T>(int offsetInBytes, T[] data, int startIndex, int elementCount, int vertexStride) where T : struct
		{
			BufferBytes.Write(m_bytes, offsetInBytes, data, startIndex, elementCount, vertexStride);
		}

		public void GetData<T>(T[] data) where T : struct
		{
			BufferBytes.Read(m_bytes, 0, data, 0, data == null ? 0 : data.Length, 0);
		}

		public void GetData<T>(T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Read(m_bytes, 0, data, startIndex, elementCount, 0);
		}

		public void GetData<T>(int offsetInBytes, T[] data, int startIndex, int elementCount, int vertexStride) where T : struct
		{
			BufferBytes.Read(m_bytes, offsetInBytes, data, startIndex, elementCount, vertexStride);
		}

		public void Dispose()
		{
			m_isDisposed = true;
		}
	}

	/// <summary>An index buffer (XNA 3.x constructor with a size in bytes and an index size).</summary>
	public class IndexBuffer : IDisposable
	{
		private readonly GraphicsDevice m_graphicsDevice;
		private readonly BufferUsage m_bufferUsage;
		private readonly IndexElementSize m_indexElementSize;
		private readonly byte[] m_bytes;
		private bool m_isDisposed;

		public IndexBuffer(GraphicsDevice graphicsDevice, int sizeInBytes, BufferUsage usage, IndexElementSize elementSize)
		{
			if (sizeInBytes < 0)
				throw new ArgumentOutOfRangeException("sizeInBytes");
			m_graphicsDevice = graphicsDevice;
			m_bufferUsage = usage;
			m_indexElementSize = elementSize;
			m_bytes = new byte[sizeInBytes];
		}

		public GraphicsDevice GraphicsDevice
		{
			get { return m_graphicsDevice; }
		}

		public BufferUsage BufferUsage
		{
			get { return m_bufferUsage; }
		}

		public IndexElementSize IndexElementSize
		{
			get { return m_indexElementSize; }
		}

		public int SizeInBytes
		{
			get { return m_bytes.Length; }
		}

		public bool IsDisposed
		{
			get { return m_isDisposed; }
		}

		public void SetData<T>(T[] data) where T : struct
		{
			BufferBytes.Write(m_bytes, 0, data, 0, data == null ? 0 : data.Length, 0);
		}

		public void SetData<T>(T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Write(m_bytes, 0, data, startIndex, elementCount, 0);
		}

		public void SetData<T>(int offsetInBytes, T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Write(m_bytes, offsetInBytes, data, startIndex, elementCount, 0);
		}

		public void GetData<T>(T[] data) where T : struct
		{
			BufferBytes.Read(m_bytes, 0, data, 0, data == null ? 0 : data.Length, 0);
		}

		public void GetData<T>(T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Read(m_bytes, 0, data, startIndex, elementCount, 0);
		}

		public void GetData<T>(int offsetInBytes, T[] data, int startIndex, int elementCount) where T : struct
		{
			BufferBytes.Read(m_bytes, offsetInBytes, data, startIndex, elementCount, 0);
		}

		public void Dispose()
		{
			m_isDisposed = true;
		}
	}

	/// <summary>
	/// Copies elements to and from a buffer's bytes. Element i sits at offsetInBytes + i * stride
	/// (stride 0 means the element size); what falls past the end of the buffer is dropped on
	/// write and left untouched on read.
	/// </summary>
	internal static class BufferBytes
	{
		/// <summary>
		/// Each element is copied only as far as the buffer reaches, and the loop stops at the
		/// first element that starts past the end. For example, with a 40-byte store, offset 32 and
		/// two 12-byte Vector3 values, the first copies 8 bytes and the second is dropped. XNA
		/// instead throws when the data does not fit the buffer.
		/// </summary>
		public static void Write<T>(byte[] store, int offsetInBytes, T[] data, int startIndex, int elementCount, int stride) where T : struct
		{
			Check(offsetInBytes, data, startIndex, elementCount, stride);
			ReadOnlySpan<byte> source = MemoryMarshal.AsBytes(new ReadOnlySpan<T>(data, startIndex, elementCount));
			int size = Unsafe.SizeOf<T>();
			long step = stride > 0 ? stride : size;
			for (int i = 0; i < elementCount; i++)
			{
				long position = offsetInBytes + i * step;
				if (position >= store.Length)
					break;
				int length = (int)Math.Min(size, store.Length - position);
				source.Slice(i * size, length).CopyTo(new Span<byte>(store, (int)position, length));
			}
		}

		/// <summary>
		/// Reads stop at the end of the buffer in the same way. Elements of data that start past
		/// the end keep the values they already had, and a partial last element gets only its
		/// leading bytes.
		/// </summary>
		public static void Read<T>(byte[] store, int offsetInBytes, T[] data, int startIndex, int elementCount, int stride) where T : struct
		{
			Check(offsetInBytes, data, startIndex, elementCount, stride);
			Span<byte> target = MemoryMarshal.AsBytes(new Span<T>(data, startIndex, elementCount));
			int size = Unsafe.SizeOf<T>();
			long step = stride > 0 ? stride : size;
			for (int i = 0; i < elementCount; i++)
			{
				long position = offsetInBytes + i * step;
				if (position >= store.Length)
					break;
				int length = (int)Math.Min(size, store.Length - position);
				new ReadOnlySpan<byte>(store, (int)position, length).CopyTo(target.Slice(i * size, length));
			}
		}

		private static void Check<T>(int offsetInBytes, T[] data, int startIndex, int elementCount, int stride)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			if (offsetInBytes < 0)
				throw new ArgumentOutOfRangeException("offsetInBytes");
			if (startIndex < 0 || startIndex > data.Length)
				throw new ArgumentOutOfRangeException("startIndex");
			if (elementCount < 0 || elementCount > data.Length - startIndex)
				throw new ArgumentOutOfRangeException("elementCount");
			if (stride < 0)
				throw new ArgumentOutOfRangeException("stride");
		}
	}

	/// <summary>One vertex stream of the device.</summary>
	public sealed class VertexStream
	{
		private VertexBuffer m_vertexBuffer;
		private int m_offsetInBytes;
		private int m_vertexStride;

		internal VertexStream()
		{
		}

		public VertexBuffer VertexBuffer
		{
			get { return m_vertexBuffer; }
		}

		public int OffsetInBytes
		{
			get { return m_offsetInBytes; }
		}

		public int VertexStride
		{
			get { return m_vertexStride; }
		}

		/// <summary>Binds a buffer to the stream; a null buffer unbinds it.</summary>
		public void SetSource(VertexBuffer vertexBuffer, int offsetInBytes, int vertexStride)
		{
			// Unbinding with a null buffer also zeroes the offset and stride, so the values passed
			// with a null buffer are not kept.
			m_vertexBuffer = vertexBuffer;
			m_offsetInBytes = vertexBuffer == null ? 0 : offsetInBytes;
			m_vertexStride = vertexBuffer == null ? 0 : vertexStride;
		}
	}

	/// <summary>The device's vertex streams (GraphicsDevice.Vertices).</summary>
	public sealed class VertexStreamCollection
	{
		/// <summary>Number of streams, as on Direct3D 9 hardware.</summary>
		private const int StreamCount = 16;

		private readonly VertexStream[] m_streams;

		internal VertexStreamCollection()
		{
			m_streams = new VertexStream[StreamCount];
			for (int i = 0; i < m_streams.Length; i++)
				m_streams[i] = new VertexStream();
		}

		/// <summary>
		/// The device is ignored, and all 16 streams start unbound.
		/// </summary>
		internal VertexStreamCollection(GraphicsDevice graphicsDevice) : this()
		{
		}

		public VertexStream this[int index]
		{
			get { return m_streams[index]; }
		}
	}

	/// <summary>Vertex with a position and a colour.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VertexPositionColor
	{
		public Vector3 Position;
		public Color Color;

		public VertexPositionColor(Vector3 position, Color color)
		{
			Position = position;
			Color = color;
		}

		public static readonly VertexElement[] VertexElements = new VertexElement[]
		{
			new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
			new VertexElement(0, 12, VertexElementFormat.Color, VertexElementMethod.Default, VertexElementUsage.Color, 0),
		};

		public static int SizeInBytes
		{
			get { return 16; }
		}
	}

	/// <summary>Vertex with a position and a texture coordinate.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VertexPositionTexture
	{
		public Vector3 Position;
		public Vector2 TextureCoordinate;

		public VertexPositionTexture(Vector3 position, Vector2 textureCoordinate)
		{
			Position = position;
			TextureCoordinate = textureCoordinate;
		}

		public static readonly VertexElement[] VertexElements = new VertexElement[]
		{
			new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
			new VertexElement(0, 12, VertexElementFormat.Vector2, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0),
		};

		public static int SizeInBytes
		{
			get { return 20; }
		}
	}

	/// <summary>Vertex with a position, a colour and a texture coordinate.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VertexPositionColorTexture
	{
		public Vector3 Position;
		public Color Color;
		public Vector2 TextureCoordinate;

		public VertexPositionColorTexture(Vector3 position, Color color, Vector2 textureCoordinate)
		{
			Position = position;
			Color = color;
			TextureCoordinate = textureCoordinate;
		}

		public static readonly VertexElement[] VertexElements = new VertexElement[]
		{
			new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
			new VertexElement(0, 12, VertexElementFormat.Color, VertexElementMethod.Default, VertexElementUsage.Color, 0),
			new VertexElement(0, 16, VertexElementFormat.Vector2, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0),
		};

		public static int SizeInBytes
		{
			get { return 24; }
		}
	}

	/// <summary>Vertex with a position, a normal and a texture coordinate.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VertexPositionNormalTexture
	{
		public Vector3 Position;
		public Vector3 Normal;
		public Vector2 TextureCoordinate;

		public VertexPositionNormalTexture(Vector3 position, Vector3 normal, Vector2 textureCoordinate)
		{
			Position = position;
			Normal = normal;
			TextureCoordinate = textureCoordinate;
		}

		public static readonly VertexElement[] VertexElements = new VertexElement[]
		{
			new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
			new VertexElement(0, 12, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Normal, 0),
			new VertexElement(0, 24, VertexElementFormat.Vector2, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0),
		};

		public static int SizeInBytes
		{
			get { return 32; }
		}
	}
}
