/*
 * Server house rule. Each constructor defers to HouseRuleBase and then calls SetToDefaults, which
 * is empty in the base class.
 */
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
	public class HouseRule : HouseRuleBase, IGameState
	{
		public HouseRule(ShadowConstructorOnly v)
			: base(v)
		{
            SetToDefaults();
		}

		public HouseRule(int id, int variantId) : base(id, variantId)
		{
            SetToDefaults();
		}
	}
}
