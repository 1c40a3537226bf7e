// Stand-in for the XNA Framework 3.x (shared/DESIGN.md §2): written from the project's callers,
// not the real XNA. In 3.x Color lives in Microsoft.Xna.Framework.Graphics.

using System;
using System.Globalization;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>
	/// A 32-bit RGBA colour, packed as in XNA 3.x (A8R8G8B8: alpha in the top byte, blue in the
	/// lowest). The float constructors take 0..1 values and clamp them.
	/// </summary>
	public struct Color : IEquatable<Color>
	{
		/// <summary>
		/// Keeps all four channels in one A8R8G8B8 uint: every constructor packs its bytes through
		/// Pack, float inputs first pass ToByte (scaled by 255, clamped, rounded half to even), the
		/// channel properties shift and mask that word, and equality and hashing compare it whole;
		/// for example, new Color(1f, 0.5f, 0f) gives R 255, G 128 (127.5 rounds to 128), B 0 and A
		/// 255.
		/// </summary>
		private uint m_packedValue;

		#region Constructors

		public Color(byte r, byte g, byte b, byte a)
		{
			m_packedValue = Pack(r, g, b, a);
		}

		public Color(byte r, byte g, byte b)
		{
			m_packedValue = Pack(r, g, b, 255);
		}

		public Color(float r, float g, float b, float a)
		{
			m_packedValue = Pack(ToByte(r), ToByte(g), ToByte(b), ToByte(a));
		}

		public Color(float r, float g, float b)
		{
			m_packedValue = Pack(ToByte(r), ToByte(g), ToByte(b), 255);
		}

		public Color(Vector4 vector)
		{
			m_packedValue = Pack(ToByte(vector.X), ToByte(vector.Y), ToByte(vector.Z), ToByte(vector.W));
		}

		public Color(Vector3 vector)
		{
			m_packedValue = Pack(ToByte(vector.X), ToByte(vector.Y), ToByte(vector.Z), 255);
		}

		/// <summary>The RGB of <paramref name="rgb"/> with a new alpha (XNA 3.x).</summary>
		public Color(Color rgb, byte a)
		{
			m_packedValue = Pack(rgb.R, rgb.G, rgb.B, a);
		}

		/// <summary>The RGB of <paramref name="rgb"/> with a new alpha in 0..1 (XNA 3.x).</summary>
		public Color(Color rgb, float a)
		{
			m_packedValue = Pack(rgb.R, rgb.G, rgb.B, ToByte(a));
		}

		#endregion

		#region Components

		public byte R
		{
			get { return (byte)(m_packedValue >> 16); }
			set { m_packedValue = (m_packedValue & 0xFF00FFFFu) | ((uint)value << 16); }
		}

		public byte G
		{
			get { return (byte)(m_packedValue >> 8); }
			set { m_packedValue = (m_packedValue & 0xFFFF00FFu) | ((uint)value << 8); }
		}

		public byte B
		{
			get { return (byte)m_packedValue; }
			set { m_packedValue = (m_packedValue & 0xFFFFFF00u) | value; }
		}

		public byte A
		{
			get { return (byte)(m_packedValue >> 24); }
			set { m_packedValue = (m_packedValue & 0x00FFFFFFu) | ((uint)value << 24); }
		}

		/// <summary>The packed A8R8G8B8 value.</summary>
		public uint PackedValue
		{
			get { return m_packedValue; }
			set { m_packedValue = value; }
		}

		public Vector3 ToVector3()
		{
			return new Vector3(R / 255f, G / 255f, B / 255f);
		}

		public Vector4 ToVector4()
		{
			return new Vector4(R / 255f, G / 255f, B / 255f, A / 255f);
		}

		private static uint Pack(byte r, byte g, byte b, byte a)
		{
			return ((uint)a << 24) | ((uint)r << 16) | ((uint)g << 8) | b;
		}

		/// <summary>0..1 to 0..255, clamped and rounded; NaN gives 0.</summary>
		private static byte ToByte(float value)
		{
			if (float.IsNaN(value))
			{
				return 0;
			}
			float v = value * 255f;
			if (v <= 0f)
			{
				return 0;
			}
			if (v >= 255f)
			{
				return 255;
			}
			return (byte)Math.Round(v);
		}

		#endregion

		#region Equality

		public static bool operator ==(Color a, Color b)
		{
			return a.m_packedValue == b.m_packedValue;
		}

		public static bool operator !=(Color a, Color b)
		{
			return a.m_packedValue != b.m_packedValue;
		}

		public bool Equals(Color other)
		{
			return m_packedValue == other.m_packedValue;
		}

		public override bool Equals(object obj)
		{
			return (obj is Color) && ((Color)obj).m_packedValue == m_packedValue;
		}

		public override int GetHashCode()
		{
			return m_packedValue.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{R:{0} G:{1} B:{2} A:{3}}}",
				R.ToString(c), G.ToString(c), B.ToString(c), A.ToString(c));
		}

		#endregion

		#region Named colours (XNA's RGB values)

		public static Color TransparentBlack { get { return new Color(0, 0, 0, 0); } }
		public static Color TransparentWhite { get { return new Color(255, 255, 255, 0); } }
		public static Color Black { get { return new Color(0, 0, 0, 255); } }
		public static Color White { get { return new Color(255, 255, 255, 255); } }
		public static Color Red { get { return new Color(255, 0, 0, 255); } }
		public static Color Green { get { return new Color(0, 128, 0, 255); } }
		public static Color Blue { get { return new Color(0, 0, 255, 255); } }
		public static Color Yellow { get { return new Color(255, 255, 0, 255); } }
		public static Color Cyan { get { return new Color(0, 255, 255, 255); } }
		public static Color Purple { get { return new Color(128, 0, 128, 255); } }
		public static Color Orange { get { return new Color(255, 165, 0, 255); } }
		public static Color Gray { get { return new Color(128, 128, 128, 255); } }
		public static Color LightGray { get { return new Color(211, 211, 211, 255); } }

		#endregion
	}
}
