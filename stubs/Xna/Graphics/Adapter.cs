// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// The one display adapter (a 1280x720 widescreen), its display modes and Viewport.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>The display adapter: always widescreen at 1280x720.</summary>
	public sealed class GraphicsAdapter
	{
		private static readonly GraphicsAdapter s_defaultAdapter = new GraphicsAdapter();

		private readonly DisplayMode m_currentDisplayMode;
		private readonly DisplayModeCollection m_supportedDisplayModes;

		private GraphicsAdapter()
		{
			m_currentDisplayMode = new DisplayMode(1280, 720);
			m_supportedDisplayModes = new DisplayModeCollection(new DisplayMode[]
			{
				new DisplayMode(640, 480),
				new DisplayMode(960, 720),
				m_currentDisplayMode,
			});
		}

		public static GraphicsAdapter DefaultAdapter
		{
			get { return s_defaultAdapter; }
		}

		/// <summary>True: the stand-in screen is 16:9 (XNA 3.x).</summary>
		public bool IsWideScreen
		{
			get { return true; }
		}

		public DisplayMode CurrentDisplayMode
		{
			get { return m_currentDisplayMode; }
		}

		public DisplayModeCollection SupportedDisplayModes
		{
			get { return m_supportedDisplayModes; }
		}
	}

	/// <summary>A screen resolution.</summary>
	public sealed class DisplayMode
	{
		private readonly int m_width;
		private readonly int m_height;

		internal DisplayMode(int width, int height)
		{
			m_width = width;
			m_height = height;
		}

		public int Width
		{
			get { return m_width; }
		}

		public int Height
		{
			get { return m_height; }
		}

		public float AspectRatio
		{
			get { return m_height == 0 ? 0.0f : (float)m_width / m_height; }
		}

		public override string ToString()
		{
			return "{Width:" + m_width + " Height:" + m_height + "}";
		}
	}

	/// <summary>The display modes an adapter supports.</summary>
	public sealed class DisplayModeCollection : IEnumerable<DisplayMode>
	{
		private readonly List<DisplayMode> m_modes;

		internal DisplayModeCollection(IEnumerable<DisplayMode> modes)
		{
			m_modes = new List<DisplayMode>(modes);
		}

		public IEnumerator<DisplayMode> GetEnumerator()
		{
			return m_modes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The rectangle of the render target drawn into (a value: copy, change, assign back).</summary>
	public struct Viewport
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public float MinDepth { get; set; }
		public float MaxDepth { get; set; }

		public float AspectRatio
		{
			get { return Height == 0 ? 0.0f : (float)Width / Height; }
		}

		public override string ToString()
		{
			return "{X:" + X + " Y:" + Y + " Width:" + Width + " Height:" + Height + " MinDepth:" + MinDepth + " MaxDepth:" + MaxDepth + "}";
		}
	}
}
