using Libs.Net.Concepts.Facade;

using BeltaRo.Debug;

namespace ClassicardLib.Server.Model.Rules.Util
{
	/// <summary>
	/// Holder for player list helpers used by rules.
	/// </summary>
	public class PlayerListUtil
	{
	}
}
