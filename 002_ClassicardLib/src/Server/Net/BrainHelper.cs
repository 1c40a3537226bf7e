using System;
using Libs.Util.Container;
using HArr = Libs.Util.Container.HighPerformanceArray.HighPerformanceArray;
using HList = Libs.Util.Container.HighPerformanceCollection.HighPerformanceList;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Net
{
    /// <summary>
    /// Card-picking helpers. The short overloads only fill in defaults (CardSuite.Invalid for
    /// suits, int.MaxValue or int.MinValue for limits) and pass them on to the fuller forms.
    /// </summary>
    public class BrainHelper
    {
        public BrainHelper()
        {
        }

        public void SelectHighestCards
            (IPlayer player, ICommandPlayerSelectCards cmdEx,
                DynamicArray<Int32> selectedCards)
        {
            // int.MaxValue is the same last argument every highest-card overload supplies when the
            // caller gives none.
            SelectHighestCards(player, cmdEx, selectedCards, int.MaxValue);
        }

        public bool SelectHighestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards)
        {
            return SelectHighestCards(player, cardCount, selectedCards,
                CardSuite.Invalid, int.MaxValue);
        }

        public bool SelectHighestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite)
        {
            return SelectHighestCards(player, cardCount, selectedCards,
                avoidSuite, int.MaxValue);
        }

        public bool SelectLowestCards(IPlayer player, int cardCount,
                DynamicArray<int> selectedCards)
        {
            // int.MinValue is the smallest possible minimumValue and is used when the caller sets
            // none.
            return SelectLowestCards(player, cardCount, selectedCards,
                int.MinValue);
        }

        public bool SelectLowestCards(IPlayer player, int cardCount,
                DynamicArray<int> selectedCards, CardSuite avoidSuite)
        {
            return SelectLowestCards(player, cardCount, selectedCards,
                avoidSuite, int.MinValue);
        }

        public bool SelectLowestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, int minimumValue)
        {
            return SelectLowestCards(player, cardCount, selectedCards,
                CardSuite.Invalid, minimumValue);
        }

        public bool SelectLowestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite, int minimumValue)
        {
            // Every lowest-card overload ends up here, then goes on to the six-argument form with
            // a second suit argument of CardSuite.Invalid.
            return SelectLowestCards(player, cardCount, selectedCards,
                avoidSuite, CardSuite.Invalid, minimumValue);
        }
    }
}
