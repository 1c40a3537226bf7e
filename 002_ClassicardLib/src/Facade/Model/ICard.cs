using System;

namespace ClassicardLib.Facade.Model
{
	public interface ICard
	{
		CardSuite Suite								{ get; }
		int Type									{ get; }				// Card type: Note in case of Joker type might be a unique Id (e.g. points)
		CardTypeId TypeId							{ get; }
		CardSuite RuleBasedSuite					{ get; }				// Artificial suite/type evaluated by rules and usually different from original in some way
		int RuleBasedType							{ get; }				// Artificial suite/type evaluated by rules and usually different from original in some way
		CardTypeId RuleBasedTypeId					{ get; }
		int RuleBasedValue							{ get; }
		int RuleBasedPoints							{ get; }
		int Id										{ get; }				// Globally unique Id
		int GroupIdx								{ get; }
		IPlayer LastPlayer							{ get; }
		bool CanBeSelected							{ get; }
		bool Show									{ get; }
		object Tag									{ get; set; }
	}


}
