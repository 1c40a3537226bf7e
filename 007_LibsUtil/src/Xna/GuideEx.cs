using System;
using Microsoft.Xna.Framework.GamerServices;

namespace Libs.Util.Xna
{
	public class GuideEx
	{
		/// <summary>
		/// Reports trial mode when the query fails, so a failure never unlocks the full game.
		/// </summary>
		public static bool IsTrialMode
		{
			get
			{
				try
				{
					return Guide.IsTrialMode;
				}
				catch (Exception e)
				{	// If this throws and exception we are not guaranteed.
					return true;
				}
			}
		}
		/// <summary>
		/// Treats a failed query as the overlay being hidden.
		/// </summary>
		public static bool IsVisible
		{
			get
			{
				try
				{
					return Guide.IsVisible;
				}
				catch (Exception e)
				{	// If this throws and exception we are not guaranteed.
					return false;
				}
			}
		}
	}
}
