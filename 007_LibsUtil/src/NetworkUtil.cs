/*
 * Classifies XNA session types as online (Ranked, PlayerMatch) or offline (Local, SystemLink); any
 * other type throws NotSupportedException.
 */
using System;
using Microsoft.Xna.Framework.Net;

namespace Libs.Util
{
	public class NetworkUtil
	{
		public static bool IsOnlineSessionType(NetworkSessionType sessionType)
		{
			switch (sessionType)
			{
				case NetworkSessionType.Local:
				case NetworkSessionType.SystemLink:
					return false;
				case NetworkSessionType.Ranked:
				case NetworkSessionType.PlayerMatch:
					return true;
				default:
					throw new NotSupportedException();
			}
		}
	}
}
