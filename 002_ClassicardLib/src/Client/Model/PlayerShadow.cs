using System;
using System.Collections.Generic;
using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    /// <summary>
    /// Does not implement SelectCardsToPile().
    /// </summary>
    public partial class PlayerShadow : PlayerBase
    {
        /// <summary>
        /// Builds the shadow through the base's shadow-only constructor; the comparer must exist
        /// before any content update sorts the hand.
        /// </summary>
        public PlayerShadow(IShadowProxy proxy)
            : base(ShadowConstructorOnly.Value)
        {
            m_cardCompare = new CardCompare();
            m_proxy = proxy;
        }

        /// <summary>
        /// If true, cards are sorted and current highlighted card are chosen by the playing rule.
        /// Otherwise, they are chosen arbitrary.
        /// </summary>
        public bool EnableRuleBasedSort
        {
            get
            {
                // Reads and writes go straight to the comparer, so a change applies at the next
                // sort.
                return m_cardCompare.RuleBasedSort;
            }

            set
            {
                m_cardCompare.RuleBasedSort = value;
            }
        }

        public void ProxiedSendOnCardToPile()
        {
            SendOnCardToPile();
        }

        protected override void ShadowContentUpdated()
        {
            // Re-sorts the hand after every content update so local order stays consistent with
            // the current comparer setting.
            m_cardsInHand.Sort(m_cardCompare);
        }

        partial class CardCompare : IComparer<ICard>
        {
            public CardCompare() { }
        }
    }
}
