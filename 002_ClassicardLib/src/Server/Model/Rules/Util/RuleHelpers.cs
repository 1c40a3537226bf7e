using ClassicardLib.Facade.Model;

using BeltaRo.Container;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public partial class RuleHelper
	{
		/// <summary>
		/// Shorthand for the overload with CardSuite.Invalid as the suit.
		/// </summary>
		public static IPlayerEx FollowSuiteLocatePlayerThatGetsTrick(IGameWorld game)
		{
			return FollowSuiteLocatePlayerThatGetsTrick(game, CardSuite.Invalid);
		}
	}
}
