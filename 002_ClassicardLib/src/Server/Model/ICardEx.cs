using Libs.Net.Concepts.Facade;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	// Note: Not all rules use the full ICard but usually there is a CardShow flag.
	//       However some rules should be able to modify what type and/or suite the
	//       card has while celaing it. This may be needed because:
	//         - For display reasons
	//         - Card value values based on rules, e.g., Schieber, Schafkopf, Ko√∞rinn, Hearts etc.
	//         - Card effect rules in variants, e.g., Skat, Trick Taking Games
	public interface ICardEx : ICard
	{
		IPlayerEx LastPlayerEx								{ get; }
		bool CanBeSelectedEx								{ get; set; }
		bool ShowEx											{ get; set; }
		CardSuite RuleBasedSuiteEx							{ get; set; }			// Artificial suite/type evaluated by rules and usually different from original in some way
		int RuleBasedTypeEx									{ get; set; }			// Artificial suite/type evaluated by rules and usually different from original in some way
		CardTypeId RuleBasedTypeIdEx						{ get; set; }
		int RuleBasedValueEx								{ get; set; }
		int RuleBasedPointsEx								{ get; set; }
	}
}
