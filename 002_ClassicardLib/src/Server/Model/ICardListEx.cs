using Libs.Util.Container;

namespace ClassicardLib.Server.Model
{
	public interface ICardListEx : IConstArray<ICardEx>
	{
		CardShowPolicy CardShowPolicy				{ get; }
		CardGroupPolicy CardGroupPolicy				{ get; }

		// A rule knows what is reasonable: If players do not see own cards, but want to group them by inter color, disable the color help.
		void SetCardShowPolicy(CardShowPolicy policy, bool bEnforce);			// If enforce is set then rule default policies are being overriden: use with care
		void SetCardGroupPolicy(CardGroupPolicy policy);						// See also the comment in SetCardShowPolicy
	}
}
