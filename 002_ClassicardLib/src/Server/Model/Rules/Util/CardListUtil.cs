using System;

using ClassicardLib.Facade.Model;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public partial class CardListUtil
	{
		/// <summary>
		/// Shorthand for the overload with true.
		/// </summary>
		public static void MarkCardsAsSelectable(IConstArray<ICardEx> cardList)
		{
			MarkCardsAsSelectable(cardList, true);
		}

		/// <summary>
		/// Lets the player select every card of the list, or none of them.
		/// </summary>
		public static void MarkCardsAsSelectable(IConstArray<ICardEx> cardList, bool bCanBeSelected)
		{
			for (int i = 0; i < cardList.Count; i++)
			{
				cardList[i].CanBeSelectedEx = bCanBeSelected;
			}
		}

		/// <summary>
		/// Lets the player select only the cards that match.
		/// </summary>
		/// <returns>How many cards match; with none, no card can be selected.</returns>
		public static int MarkCardsAsSelectable(IConstArray<ICardEx> cardList, Predicate<ICardEx> match)
		{
			int count = 0;
			for (int i = 0; i < cardList.Count; i++)
			{
				bool bMatch = match(cardList[i]);
				cardList[i].CanBeSelectedEx = bMatch;
				if (bMatch)
				{
					count++;
				}
			}
			return count;
		}

		/// <returns>The points of the cards of the list, as the rules count them.</returns>
		public static int SumPoints(IConstArray<ICardEx> cardList)
		{
			int points = 0;
			for (int i = 0; i < cardList.Count; i++)
			{
				points += cardList[i].RuleBasedPoints;
			}
			return points;
		}

		/// <returns>The first card of that suit and type in the list, or null.</returns>
		public static ICardEx Find(IConstArray<ICardEx> cardList, CardSuite suite, CardTypeId typeId)
		{
			for (int i = 0; i < cardList.Count; i++)
			{
				if (cardList[i].Suite == suite && cardList[i].TypeId == typeId)
				{
					return cardList[i];
				}
			}
			return null;
		}
	}
}
