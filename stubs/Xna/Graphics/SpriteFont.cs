// Stand-in for the XNA Framework 3.x sprite font (shared/DESIGN.md §2): a fixed pitch worked out
// from the .spritefont description's Size and Spacing.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
	public class SpriteFont
	{
		float m_advance;
		int m_lineSpacing;
		float m_spacing;

		/// <summary>
		/// A font of the given point size; each character advances 0.6 em plus the spacing, and a
		/// line is 4/3 of the size high (points at 96 dpi), never less than one pixel.
		/// </summary>
		internal SpriteFont(float size, float spacing)
		{
			m_spacing = spacing;
			m_advance = (float)Math.Ceiling(size * 0.6f) + spacing;
			m_lineSpacing = Math.Max(1, (int)Math.Ceiling(size * 4f / 3f));
		}

		public int LineSpacing
		{
			get { return m_lineSpacing; }
			set { m_lineSpacing = value; }
		}

		public float Spacing
		{
			get { return m_spacing; }
			set { m_spacing = value; }
		}

		public Vector2 MeasureString(string text)
		{
			if (string.IsNullOrEmpty(text))
				return new Vector2(0, m_lineSpacing);
			string[] lines = text.Replace("\r", "").Split('\n');
			int longest = 0;
			foreach (string line in lines)
				longest = Math.Max(longest, line.Length);
			return new Vector2(longest * m_advance, lines.Length * m_lineSpacing);
		}

		public Vector2 MeasureString(System.Text.StringBuilder text)
		{
			return MeasureString(text.ToString());
		}
	}
}
