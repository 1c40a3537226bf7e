/*
 * A card game's rules run by the server: Init takes the active house rules, while BeginMatch and
 * Update run the match.
 */
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Rules
{
	public enum RuleSetStringFormat
	{
		AddValueToBoth = 0,
		AddValueToName = 1,
		AddValueToDesc = 2,
		AddValue2ToBoth,
		AddValue2ToName,
		AddValue2ToDesc
	}

	public interface IRuleSet
	{
		void Init(IRuleSetActiveHouseRules houseRules);
		void BeginMatch();
		void Update();
	}
}
