// Stand-in for the XNA Framework 3.x (shared/DESIGN.md §2): written from the project's callers,
// not the real XNA. Math types with XNA 3.x shapes (public mutable fields) and real arithmetic.

using System;
using System.Globalization;

namespace Microsoft.Xna.Framework
{
	#region PlayerIndex

	/// <summary>A controller slot.</summary>
	public enum PlayerIndex
	{
		One = 0,
		Two = 1,
		Three = 2,
		Four = 3,
	}

	#endregion

	#region MathHelper

	/// <summary>Common math constants and helpers.</summary>
	public static class MathHelper
	{
		public const float Pi = (float)Math.PI;
		public const float TwoPi = (float)(Math.PI * 2.0);
		public const float PiOver2 = (float)(Math.PI / 2.0);
		public const float PiOver4 = (float)(Math.PI / 4.0);

		public static float ToRadians(float degrees)
		{
			return degrees * (Pi / 180f);
		}

		public static float ToDegrees(float radians)
		{
			return radians * (180f / Pi);
		}

		public static float Lerp(float value1, float value2, float amount)
		{
			return value1 + (value2 - value1) * amount;
		}

		public static float Clamp(float value, float min, float max)
		{
			value = (value > max) ? max : value;
			value = (value < min) ? min : value;
			return value;
		}

		public static float Min(float value1, float value2)
		{
			return Math.Min(value1, value2);
		}

		public static float Max(float value1, float value2)
		{
			return Math.Max(value1, value2);
		}

		public static float SmoothStep(float value1, float value2, float amount)
		{
			float t = Clamp(amount, 0f, 1f);
			return Lerp(value1, value2, t * t * (3f - 2f * t));
		}
	}

	#endregion

	#region Vector2

	/// <summary>A two-component vector.</summary>
	public struct Vector2 : IEquatable<Vector2>
	{
		public float X;
		public float Y;

		public Vector2(float x, float y)
		{
			X = x;
			Y = y;
		}

		public Vector2(float value)
		{
			X = value;
			Y = value;
		}

		public static Vector2 Zero { get { return new Vector2(0f, 0f); } }
		public static Vector2 One { get { return new Vector2(1f, 1f); } }
		public static Vector2 UnitX { get { return new Vector2(1f, 0f); } }
		public static Vector2 UnitY { get { return new Vector2(0f, 1f); } }

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y);
		}

		public float LengthSquared()
		{
			return X * X + Y * Y;
		}

		public void Normalize()
		{
			float inv = 1f / Length();
			X *= inv;
			Y *= inv;
		}

		public static Vector2 Normalize(Vector2 value)
		{
			value.Normalize();
			return value;
		}

		public static void Add(ref Vector2 value1, ref Vector2 value2, out Vector2 result)
		{
			result.X = value1.X + value2.X;
			result.Y = value1.Y + value2.Y;
		}

		public static float Dot(Vector2 value1, Vector2 value2)
		{
			return value1.X * value2.X + value1.Y * value2.Y;
		}

		public static float Distance(Vector2 value1, Vector2 value2)
		{
			return (value1 - value2).Length();
		}

		public static float DistanceSquared(Vector2 value1, Vector2 value2)
		{
			return (value1 - value2).LengthSquared();
		}

		public static Vector2 Lerp(Vector2 value1, Vector2 value2, float amount)
		{
			return new Vector2(
				value1.X + (value2.X - value1.X) * amount,
				value1.Y + (value2.Y - value1.Y) * amount);
		}

		/// <summary>Transforms a position (w = 1) by a matrix, row-vector convention.</summary>
		public static Vector2 Transform(Vector2 position, Matrix matrix)
		{
			return new Vector2(
				position.X * matrix.M11 + position.Y * matrix.M21 + matrix.M41,
				position.X * matrix.M12 + position.Y * matrix.M22 + matrix.M42);
		}

		public static Vector2 operator +(Vector2 value1, Vector2 value2)
		{
			return new Vector2(value1.X + value2.X, value1.Y + value2.Y);
		}

		public static Vector2 operator -(Vector2 value1, Vector2 value2)
		{
			return new Vector2(value1.X - value2.X, value1.Y - value2.Y);
		}

		public static Vector2 operator -(Vector2 value)
		{
			return new Vector2(-value.X, -value.Y);
		}

		public static Vector2 operator *(Vector2 value1, Vector2 value2)
		{
			return new Vector2(value1.X * value2.X, value1.Y * value2.Y);
		}

		public static Vector2 operator *(Vector2 value, float scaleFactor)
		{
			return new Vector2(value.X * scaleFactor, value.Y * scaleFactor);
		}

		public static Vector2 operator *(float scaleFactor, Vector2 value)
		{
			return new Vector2(value.X * scaleFactor, value.Y * scaleFactor);
		}

		public static Vector2 operator /(Vector2 value, float divider)
		{
			float inv = 1f / divider;
			return new Vector2(value.X * inv, value.Y * inv);
		}

		public static bool operator ==(Vector2 value1, Vector2 value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y;
		}

		public static bool operator !=(Vector2 value1, Vector2 value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Vector2 other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return (obj is Vector2) && this == (Vector2)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() + Y.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{X:{0} Y:{1}}}", X.ToString(c), Y.ToString(c));
		}
	}

	#endregion

	#region Vector3

	/// <summary>A three-component vector.</summary>
	public struct Vector3 : IEquatable<Vector3>
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public Vector3(float value)
		{
			X = value;
			Y = value;
			Z = value;
		}

		public Vector3(Vector2 value, float z)
		{
			X = value.X;
			Y = value.Y;
			Z = z;
		}

		public static Vector3 Zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 One { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 UnitX { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 UnitY { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 UnitZ { get { return new Vector3(0f, 0f, 1f); } }

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
		}

		public float LengthSquared()
		{
			return X * X + Y * Y + Z * Z;
		}

		public void Normalize()
		{
			float inv = 1f / Length();
			X *= inv;
			Y *= inv;
			Z *= inv;
		}

		public static Vector3 Normalize(Vector3 value)
		{
			value.Normalize();
			return value;
		}

		public static void Add(ref Vector3 value1, ref Vector3 value2, out Vector3 result)
		{
			result.X = value1.X + value2.X;
			result.Y = value1.Y + value2.Y;
			result.Z = value1.Z + value2.Z;
		}

		public static float Dot(Vector3 vector1, Vector3 vector2)
		{
			return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
		}

		public static Vector3 Cross(Vector3 vector1, Vector3 vector2)
		{
			return new Vector3(
				vector1.Y * vector2.Z - vector1.Z * vector2.Y,
				vector1.Z * vector2.X - vector1.X * vector2.Z,
				vector1.X * vector2.Y - vector1.Y * vector2.X);
		}

		public static float Distance(Vector3 value1, Vector3 value2)
		{
			return (value1 - value2).Length();
		}

		public static float DistanceSquared(Vector3 value1, Vector3 value2)
		{
			return (value1 - value2).LengthSquared();
		}

		public static Vector3 Lerp(Vector3 value1, Vector3 value2, float amount)
		{
			return new Vector3(
				value1.X + (value2.X - value1.X) * amount,
				value1.Y + (value2.Y - value1.Y) * amount,
				value1.Z + (value2.Z - value1.Z) * amount);
		}

		/// <summary>Transforms a position (w = 1) by a matrix, row-vector convention.</summary>
		public static Vector3 Transform(Vector3 position, Matrix matrix)
		{
			return new Vector3(
				position.X * matrix.M11 + position.Y * matrix.M21 + position.Z * matrix.M31 + matrix.M41,
				position.X * matrix.M12 + position.Y * matrix.M22 + position.Z * matrix.M32 + matrix.M42,
				position.X * matrix.M13 + position.Y * matrix.M23 + position.Z * matrix.M33 + matrix.M43);
		}

		public static Vector3 operator +(Vector3 value1, Vector3 value2)
		{
			return new Vector3(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
		}

		public static Vector3 operator -(Vector3 value1, Vector3 value2)
		{
			return new Vector3(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
		}

		public static Vector3 operator -(Vector3 value)
		{
			return new Vector3(-value.X, -value.Y, -value.Z);
		}

		public static Vector3 operator *(Vector3 value1, Vector3 value2)
		{
			return new Vector3(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z);
		}

		public static Vector3 operator *(Vector3 value, float scaleFactor)
		{
			return new Vector3(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor);
		}

		public static Vector3 operator *(float scaleFactor, Vector3 value)
		{
			return new Vector3(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor);
		}

		public static Vector3 operator /(Vector3 value, float divider)
		{
			float inv = 1f / divider;
			return new Vector3(value.X * inv, value.Y * inv, value.Z * inv);
		}

		public static bool operator ==(Vector3 value1, Vector3 value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y && value1.Z == value2.Z;
		}

		public static bool operator !=(Vector3 value1, Vector3 value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Vector3 other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return (obj is Vector3) && this == (Vector3)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() + Y.GetHashCode() + Z.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{X:{0} Y:{1} Z:{2}}}", X.ToString(c), Y.ToString(c), Z.ToString(c));
		}
	}

	#endregion

	#region Vector4

	/// <summary>A four-component vector (the project also uses it for RGBA colours).</summary>
	public struct Vector4 : IEquatable<Vector4>
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public Vector4(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public Vector4(float value)
		{
			X = value;
			Y = value;
			Z = value;
			W = value;
		}

		public Vector4(Vector2 value, float z, float w)
		{
			X = value.X;
			Y = value.Y;
			Z = z;
			W = w;
		}

		public Vector4(Vector3 value, float w)
		{
			X = value.X;
			Y = value.Y;
			Z = value.Z;
			W = w;
		}

		public static Vector4 Zero { get { return new Vector4(0f, 0f, 0f, 0f); } }
		public static Vector4 One { get { return new Vector4(1f, 1f, 1f, 1f); } }
		public static Vector4 UnitX { get { return new Vector4(1f, 0f, 0f, 0f); } }
		public static Vector4 UnitY { get { return new Vector4(0f, 1f, 0f, 0f); } }
		public static Vector4 UnitZ { get { return new Vector4(0f, 0f, 1f, 0f); } }
		public static Vector4 UnitW { get { return new Vector4(0f, 0f, 0f, 1f); } }

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y + Z * Z + W * W);
		}

		public float LengthSquared()
		{
			return X * X + Y * Y + Z * Z + W * W;
		}

		public void Normalize()
		{
			float inv = 1f / Length();
			X *= inv;
			Y *= inv;
			Z *= inv;
			W *= inv;
		}

		public static Vector4 Normalize(Vector4 vector)
		{
			vector.Normalize();
			return vector;
		}

		public static void Add(ref Vector4 value1, ref Vector4 value2, out Vector4 result)
		{
			result.X = value1.X + value2.X;
			result.Y = value1.Y + value2.Y;
			result.Z = value1.Z + value2.Z;
			result.W = value1.W + value2.W;
		}

		public static float Dot(Vector4 vector1, Vector4 vector2)
		{
			return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z + vector1.W * vector2.W;
		}

		public static float Distance(Vector4 value1, Vector4 value2)
		{
			return (value1 - value2).Length();
		}

		public static float DistanceSquared(Vector4 value1, Vector4 value2)
		{
			return (value1 - value2).LengthSquared();
		}

		public static Vector4 Lerp(Vector4 value1, Vector4 value2, float amount)
		{
			return new Vector4(
				value1.X + (value2.X - value1.X) * amount,
				value1.Y + (value2.Y - value1.Y) * amount,
				value1.Z + (value2.Z - value1.Z) * amount,
				value1.W + (value2.W - value1.W) * amount);
		}

		public static Vector4 operator +(Vector4 value1, Vector4 value2)
		{
			return new Vector4(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z, value1.W + value2.W);
		}

		public static Vector4 operator -(Vector4 value1, Vector4 value2)
		{
			return new Vector4(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z, value1.W - value2.W);
		}

		public static Vector4 operator -(Vector4 value)
		{
			return new Vector4(-value.X, -value.Y, -value.Z, -value.W);
		}

		public static Vector4 operator *(Vector4 value1, Vector4 value2)
		{
			return new Vector4(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z, value1.W * value2.W);
		}

		public static Vector4 operator *(Vector4 value, float scaleFactor)
		{
			return new Vector4(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor, value.W * scaleFactor);
		}

		public static Vector4 operator *(float scaleFactor, Vector4 value)
		{
			return new Vector4(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor, value.W * scaleFactor);
		}

		public static Vector4 operator /(Vector4 value, float divider)
		{
			float inv = 1f / divider;
			return new Vector4(value.X * inv, value.Y * inv, value.Z * inv, value.W * inv);
		}

		public static bool operator ==(Vector4 value1, Vector4 value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y && value1.Z == value2.Z && value1.W == value2.W;
		}

		public static bool operator !=(Vector4 value1, Vector4 value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Vector4 other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return (obj is Vector4) && this == (Vector4)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() + Y.GetHashCode() + Z.GetHashCode() + W.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{X:{0} Y:{1} Z:{2} W:{3}}}", X.ToString(c), Y.ToString(c), Z.ToString(c), W.ToString(c));
		}
	}

	#endregion

	#region Point

	/// <summary>An integer 2D point.</summary>
	public struct Point : IEquatable<Point>
	{
		public int X;
		public int Y;

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public static Point Zero { get { return new Point(0, 0); } }

		public static bool operator ==(Point a, Point b)
		{
			return a.X == b.X && a.Y == b.Y;
		}

		public static bool operator !=(Point a, Point b)
		{
			return !(a == b);
		}

		public bool Equals(Point other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return (obj is Point) && this == (Point)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() + Y.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{X:{0} Y:{1}}}", X.ToString(c), Y.ToString(c));
		}
	}

	#endregion

	#region Rectangle

	/// <summary>An integer rectangle: X, Y is the top-left corner.</summary>
	public struct Rectangle : IEquatable<Rectangle>
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;

		public Rectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public static Rectangle Empty { get { return new Rectangle(0, 0, 0, 0); } }

		public int Left { get { return X; } }
		public int Right { get { return X + Width; } }
		public int Top { get { return Y; } }
		public int Bottom { get { return Y + Height; } }

		public bool Contains(int x, int y)
		{
			return X <= x && x < X + Width && Y <= y && y < Y + Height;
		}

		public bool Contains(Point value)
		{
			return Contains(value.X, value.Y);
		}

		public bool Intersects(Rectangle value)
		{
			return value.X < X + Width && X < value.X + value.Width
				&& value.Y < Y + Height && Y < value.Y + value.Height;
		}

		public static bool operator ==(Rectangle a, Rectangle b)
		{
			return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
		}

		public static bool operator !=(Rectangle a, Rectangle b)
		{
			return !(a == b);
		}

		public bool Equals(Rectangle other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return (obj is Rectangle) && this == (Rectangle)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() + Y.GetHashCode() + Width.GetHashCode() + Height.GetHashCode();
		}

		public override string ToString()
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			return string.Format(c, "{{X:{0} Y:{1} Width:{2} Height:{3}}}",
				X.ToString(c), Y.ToString(c), Width.ToString(c), Height.ToString(c));
		}
	}

	#endregion

	#region Matrix

	/// <summary>A 4x4 row-major matrix, row-vector convention (v * M) as in XNA.</summary>
	public struct Matrix
	{
		/// <summary>
		/// Unlike XNA's Matrix, which implements IEquatable&lt;Matrix&gt; and defines == and !=
		/// operators, this stub defines no equality members. Comparing two matrices with == does
		/// not compile here, and Equals falls back to the default ValueType.Equals.
		/// </summary>
		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		public Matrix(
			float m11, float m12, float m13, float m14,
			float m21, float m22, float m23, float m24,
			float m31, float m32, float m33, float m34,
			float m41, float m42, float m43, float m44)
		{
			M11 = m11; M12 = m12; M13 = m13; M14 = m14;
			M21 = m21; M22 = m22; M23 = m23; M24 = m24;
			M31 = m31; M32 = m32; M33 = m33; M34 = m34;
			M41 = m41; M42 = m42; M43 = m43; M44 = m44;
		}

		public static Matrix Identity
		{
			get
			{
				return new Matrix(
					1f, 0f, 0f, 0f,
					0f, 1f, 0f, 0f,
					0f, 0f, 1f, 0f,
					0f, 0f, 0f, 1f);
			}
		}

		public static Matrix CreateTranslation(Vector3 position)
		{
			return CreateTranslation(position.X, position.Y, position.Z);
		}

		public static Matrix CreateTranslation(float xPosition, float yPosition, float zPosition)
		{
			Matrix m = Identity;
			m.M41 = xPosition;
			m.M42 = yPosition;
			m.M43 = zPosition;
			return m;
		}

		public static Matrix CreateScale(float scale)
		{
			Matrix m = Identity;
			m.M11 = scale;
			m.M22 = scale;
			m.M33 = scale;
			return m;
		}

		public static Matrix CreateRotationZ(float radians)
		{
			float c = (float)Math.Cos(radians);
			float s = (float)Math.Sin(radians);
			Matrix m = Identity;
			m.M11 = c;
			m.M12 = s;
			m.M21 = -s;
			m.M22 = c;
			return m;
		}

		public static Matrix CreateOrthographic(float width, float height, float zNearPlane, float zFarPlane)
		{
			Matrix m = new Matrix();
			m.M11 = 2f / width;
			m.M22 = 2f / height;
			m.M33 = 1f / (zNearPlane - zFarPlane);
			m.M43 = zNearPlane / (zNearPlane - zFarPlane);
			m.M44 = 1f;
			return m;
		}

		public static Matrix CreateOrthographicOffCenter(float left, float right, float bottom, float top, float zNearPlane, float zFarPlane)
		{
			Matrix m = new Matrix();
			m.M11 = 2f / (right - left);
			m.M22 = 2f / (top - bottom);
			m.M33 = 1f / (zNearPlane - zFarPlane);
			m.M41 = (left + right) / (left - right);
			m.M42 = (top + bottom) / (bottom - top);
			m.M43 = zNearPlane / (zNearPlane - zFarPlane);
			m.M44 = 1f;
			return m;
		}

		public static Matrix operator *(Matrix a, Matrix b)
		{
			Matrix r;
			r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
			r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
			r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
			r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
			r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
			r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
			r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
			r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
			r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
			r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
			r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
			r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
			r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
			r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
			r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
			r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
			return r;
		}
	}

	#endregion
}
