/*
 * Walks a cubic Bézier curve over four control points by forward differencing. Prepare turns the
 * points and a step count into a start position and difference increments. Each Step then moves
 * Pos one step along the curve using additions only. Prepare must run first; after steps calls,
 * Pos sits at the last point, up to float rounding.
 */
using Microsoft.Xna.Framework;

namespace BeltaRo.Math2
{
	public class Spline2D
	{
        Vector2 m_pos;
        float m_ux;
        float m_uy;
        float m_vx;
        float m_vy;
        float m_kx;
        float m_ky;
        float m_lx;
        float m_ly;
        float m_mx;
        float m_my;

        public Vector2 Pos { get { return m_pos; } }

        public void Prepare(Vector2[] vertices, int steps)
        {
            // Power-form coefficients: xf/yf are the cubic term, zf/wf the quadratic term, xq/yq
            // the linear term and xs/ys the start; only vertices 0 to 3 are read.
            float xf = vertices[3].X - vertices[2].X * 3 + vertices[1].X * 3 - vertices[0].X;
            float yf = vertices[3].Y - vertices[2].Y * 3 + vertices[1].Y * 3 - vertices[0].Y;
            float zf = vertices[2].X * 3 - vertices[1].X * 6 + vertices[0].X * 3;
            float wf = vertices[2].Y * 3 - vertices[1].Y * 6 + vertices[0].Y * 3;
            float xq = vertices[1].X * 3 - vertices[0].X * 3;
            float yq = vertices[1].Y * 3 - vertices[0].Y * 3;
            float xs = vertices[0].X;
            float ys = vertices[0].Y;

            /* calc the actual increment amounts */

            float ss = 1.0f / steps;
            float cb = ss * ss;
            float ca = ss * cb;

            /* store */

            m_pos.X = xs;
            m_pos.Y = ys;

            m_ux = 0;
            m_uy = 0;

            m_vx = 0;
            m_vy = 0;

            float ay = yf * ca;
            float ax = xf * ca;
            float cy = wf * cb;
            float cx = zf * cb;
            // With h = 1/steps, m_k, m_l and m_m hold the first, second and constant third
            // differences, and m_u and m_v accumulate their growth on each Step.
            m_kx = ax + cx + xq * ss;
            m_ky = ay + cy + yq * ss;

            m_mx = ax * 6;
            m_my = ay * 6;
            m_lx = cx * 2 + m_mx;
            m_ly = cy * 2 + m_my;
        }

        public void Step()
        {
            m_pos.X += m_ux + m_kx;
            m_pos.Y += m_uy + m_ky;
            m_ux += m_vx + m_lx;
            m_uy += m_vy + m_ly; 
            m_vx += m_mx;
            m_vy += m_my;
        }
	}
}
