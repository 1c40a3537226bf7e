/*
 * Decides whether a local player counts as a developer. Debug mode grants it outright; otherwise
 * the player must be signed in to Live with a gamertag that matches a fixed name list.
 */
using System;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;

namespace Libs.Util
{
	public class Dev
	{
		private static readonly string[] g_developers = new string[]
		{
			"QuietHarbor7",
			"mintfalcon",
			"WelviTor",
			"WelviTor1",
			"WelviTor2",
			"WelviTor3",
			"MelreLor"
		};

		public static bool IsValidDeveloper(PlayerIndex playerIndex)
		{
			try
			{
				if (Config.DebugEnabled)
				{
					return true;
				}

				// A null or failing lookup ends in the catch below, which yields false.
				SignedInGamer gamer = Gamer.SignedInGamers[playerIndex];
				if (gamer.IsSignedInToLive && IsValidDeveloperName(gamer.Gamertag))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Checks whether the name belongs to a known developer account
		/// </summary>
		public static bool IsValidDeveloperName(String strName)
		{
			for (int i = 0; i < g_developers.Length; i++)
			{
				// Invariant-culture, case-insensitive match; strName must not be null.
				if (strName.Equals(g_developers[i], StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}
	}
}
