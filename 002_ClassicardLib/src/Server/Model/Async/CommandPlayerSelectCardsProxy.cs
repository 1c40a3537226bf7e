/*
 * Adds validation to a player's card selection. The outer command registers with the manager, asks
 * through an inner CommandPlayerSelectCards that has itself as sender, and checks each answer that
 * comes back in OnCommandCompleted. An invalid answer leads to a new request flagged as asked
 * before. Only a valid answer is stored and reported with Completed, and the result properties
 * then forward to it.
 */
using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using Libs.Util.Container;
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model.Async
{
    public class CommandValidatedPlayerSelectCards
        : IAsyncCommand, IAsyncCommandSender, ICommandPlayerSelectCardsResult
    {
        int m_commandVersion;
        IAyncManager m_mgr;
        IPlayerEx m_player;
        int m_minCards;
        int m_maxCards;
        CardSelectReason m_reason;
        CardTarget m_target;
        bool m_bAllowPass;
        /// <summary>
        /// Null until a valid answer arrives; PlayerPassed, PlayerEx and CardsEx read through it,
        /// so they only work after completion.
        /// </summary>
        ICommandPlayerSelectCardsResult m_realAnswer;
        /// <summary>
        /// Reused across validations to catch the same card id twice in one answer; IsValid clears
        /// it before each check.
        /// </summary>
        Dictionary<int, bool> m_validationUniqueCardDict;

        /// <summary>
        /// Registers with the manager under sender, then asks the player through a
        /// CommandPlayerSelectCards that reports back here.
        /// </summary>
        public CommandValidatedPlayerSelectCards(IAyncManager mgr, IAsyncCommandSender sender, IPlayerEx player, int minCards, int maxCards, CardSelectReason reason, CardTarget target, bool bAllowPass)
        {
            m_mgr = mgr;
            m_player = player;
            m_minCards = minCards;
            m_maxCards = maxCards;
            m_reason = reason;
            m_target = target;
            m_bAllowPass = bAllowPass;
            m_validationUniqueCardDict = new Dictionary<int, bool>();
            // Registers this command before the inner one is created, because the inner one gets
            // this as its sender.
            m_mgr.Execute(this, sender);
            new CommandPlayerSelectCards(mgr, this, player, minCards, maxCards, reason, target, bAllowPass);
        }

        /// <summary>
        /// A valid answer completes this command; a wrong one asks the player again, marked
        /// SYS_HasBeenAskedBefore.
        /// </summary>
        public void OnCommandCompleted(IAsyncCommand cmd)
        {
            ICommandPlayerSelectCardsResult answer = (ICommandPlayerSelectCardsResult)cmd;
            if (IsValid(answer))
            {
                m_realAnswer = answer;
                m_mgr.Completed(this);
            }
            else
            {
                // There is no retry limit: every invalid answer creates another request with the
                // same bounds.
                CommandPlayerSelectCards retry = new CommandPlayerSelectCards(m_mgr, this, m_player, m_minCards, m_maxCards, m_reason, m_target, m_bAllowPass);
                retry.SYS_HasBeenAskedBefore = true;
            }
        }

        /// <summary>
        /// A pass when passing is allowed, or minCards to maxCards different cards of the
        /// player's hand that can be selected.
        /// </summary>
        bool IsValid(ICommandPlayerSelectCardsResult answer)
        {
            if (answer.PlayerPassed)
            {
                // A pass is decided on its own; the cards of a passing answer are not looked at.
                return m_bAllowPass;
            }

            IConstArray<ICardEx> cards = answer.CardsEx;
            // With minCards 1 and maxCards 2, an answer of 0 or 3 cards fails here.
            if (cards.Count < m_minCards || cards.Count > m_maxCards)
            {
                return false;
            }

            m_validationUniqueCardDict.Clear();
            for (int i = 0; i < cards.Count; i++)
            {
                ICardEx card = cards[i];
                // The null test comes first so the other checks can read the card. The card must
                // also be selectable, not yet seen in this answer, and held by the player.
                if (card == null || !card.CanBeSelected || m_validationUniqueCardDict.ContainsKey(card.Id) || !IsInHand(card))
                {
                    return false;
                }
                m_validationUniqueCardDict[card.Id] = true;
            }
            return true;
        }

        bool IsInHand(ICardEx card)
        {
            ICardListEx hand = m_player.CardsInHandEx;
            for (int i = 0; i < hand.Count; i++)
            {
                // This compares references, since == on interface types is reference equality, so
                // an equal but different card object is not found.
                if (hand[i] == card)
                {
                    return true;
                }
            }
            return false;
        }

        public int CommandVersion 
        {
            get { return m_commandVersion; }
            set { m_commandVersion = value; }
        }
        public bool PlayerPassed { get { return m_realAnswer.PlayerPassed; } }
        public IPlayerEx PlayerEx { get { return m_realAnswer.PlayerEx; } }
        public IConstArray<ICardEx> CardsEx { get { return m_realAnswer.CardsEx; } }
    }

    public class CommandPlayerSelectCardsProxy : ProxyBase
    {
        public CommandPlayerSelectCardsProxy() { }
    }
}
