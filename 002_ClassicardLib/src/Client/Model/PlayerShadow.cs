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
        CardCompare m_cardCompare;
        IShadowProxy m_proxy;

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

        /// <summary>
        /// Asks the server to mark the player away from (or back at) the controller.
        /// </summary>
        public override void SYS_SetAFK(bool bAFK)
        {
            m_proxy.Call("SYS_SetAFK", bAFK);
        }

        public override void SYS_SetInvisible(bool bIsInvisible)
        {
            m_proxy.Call("SYS_SetInvisible", bIsInvisible);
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

            bool m_bRuleBasedSort;

            public bool RuleBasedSort
            {
                get { return m_bRuleBasedSort; }
                set { m_bRuleBasedSort = value; }
            }

            /// <summary>
            /// Groups the hand by suite, low values first within a suite; with RuleBasedSort the
            /// suite and value the rules give the card (trumps, bowers) count instead of the
            /// printed ones.
            /// </summary>
            public int Compare(ICard x, ICard y)
            {
                int order = m_bRuleBasedSort
                    ? (int)x.RuleBasedSuite - (int)y.RuleBasedSuite
                    : (int)x.Suite - (int)y.Suite;
                if (order == 0)
                {
                    order = m_bRuleBasedSort ? x.RuleBasedValue - y.RuleBasedValue : x.Type - y.Type;
                }
                return order != 0 ? order : x.Id - y.Id;
            }
        }
    }
}
