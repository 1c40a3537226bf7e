namespace BeltaRo.Math2
{
	/// <summary>
	/// Conversions from the centred world space that BlackBar and BlackMenu place themselves in
	/// (one unit per pixel, origin at the screen centre, y up) to screen pixels (origin at the top
	/// left, y down).
	/// </summary>
	public static class MathHelperEx
	{
		/// <summary>
		/// Screen x of world x: 0 is the screen centre, e.g. -100 on a 1280-wide screen gives 540.
		/// </summary>
		public static float ToScreenSpaceX(int screenWidth, float x)
		{
			return x + screenWidth * 0.5f;
		}

		/// <summary>
		/// Screen y of world y, which points up: 0 is the screen centre, e.g. 100 on a 720-high
		/// screen gives 260.
		/// </summary>
		public static float ToScreenSpaceY(int screenHeight, float y)
		{
			return screenHeight * 0.5f - y;
		}
	}
}
