using Microsoft.Xna.Framework;

namespace BeltaRo.Math2
{
	/// <summary>
	/// The 3-D twin of Spline2D: steps a point along a cubic Bezier curve by forward differencing.
	/// After Prepare, each Step adds precomputed differences instead of evaluating the polynomial.
	/// </summary>
	public class Spline3D
	{
		#region Member Vars:
		Vector3 m_pos;
		/// <summary>
		/// First, second and third forward differences, per axis.
		/// </summary>
		Vector3 m_first;
		Vector3 m_second;
		Vector3 m_third;
		#endregion

		public Vector3 Pos { get { return m_pos; } }

		#region Public Methods:
		/// <summary>
		/// Requires at least four control points; steps must be non-zero. Pos starts at the first
		/// point, and after exactly `steps` calls to Step it reaches the fourth, apart from float
		/// drift.
		/// </summary>
		public void Prepare(Vector3[] vertices, int steps)
		{
			// Cubic, quadratic and linear power-basis coefficients of the Bezier curve.
			Vector3 cubic = vertices[3] - vertices[2] * 3 + vertices[1] * 3 - vertices[0];
			Vector3 quadratic = vertices[2] * 3 - vertices[1] * 6 + vertices[0] * 3;
			Vector3 linear = vertices[1] * 3 - vertices[0] * 3;

			float h = 1.0f / steps;
			float h2 = h * h;
			float h3 = h * h2;

			m_pos = vertices[0];
			// At t = 0: first difference a·h³ + b·h² + c·h, second 6·a·h³ + 2·b·h², third
			// (constant) 6·a·h³.
			m_first = cubic * h3 + quadratic * h2 + linear * h;
			m_third = cubic * (6 * h3);
			m_second = quadratic * (2 * h2) + m_third;
		}

		/// <summary>
		/// Moves Pos one step along the curve.
		/// </summary>
		public void Step()
		{
			// Position takes the current first difference before the differences advance.
			m_pos += m_first;
			m_first += m_second;
			m_second += m_third;
		}
		#endregion
	}
}
