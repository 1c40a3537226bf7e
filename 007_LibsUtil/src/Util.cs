using System;

namespace Libs.Util
{
	/// <summary>
	/// Small conversions shared by the libraries and the game.
	/// </summary>
	public static class Util
	{
		/// <summary>
		/// Seconds to milliseconds, rounded to the nearest millisecond; e.g. 0.4 gives 400.
		/// </summary>
		public static long SecondsToMsec(double seconds)
		{
			return (long)Math.Round(seconds * 1000.0);
		}
	}
}
