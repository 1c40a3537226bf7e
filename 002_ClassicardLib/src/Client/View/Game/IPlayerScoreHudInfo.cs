/*
 * Gives the 3D position where a player's score display sits.
 */
using Microsoft.Xna.Framework;

namespace ClassicardLib.Client.View.Game
{
	public interface IPlayerScoreHudInfo
	{
		Vector3 Position					{ get; }
	}
}
