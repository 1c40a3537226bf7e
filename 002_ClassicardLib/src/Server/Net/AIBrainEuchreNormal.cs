using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Shared.Model;
using Libs.Util.Container;
using System.Diagnostics.CodeAnalysis;

namespace ClassicardLib.Server.Net
{
    internal partial class AIBrainEuchreNormal : IAIBrain
    {
        private IDynamicArray<ICard> m_dealerCards;
        private BrainHelper m_brainHelper;
        private IRuleSetInfo m_ruleSetInfo;

        /// <summary>
        /// Hand strength at which the brain makes trump, and at which it plays alone.
        /// </summary>
        const double STRENGTH_MAKE = 6;
        const double STRENGTH_ALONE = 10.5;

        public AIBrainEuchreNormal(IRuleSetInfo ruleSetInfo)
        {
            m_ruleSetInfo = ruleSetInfo;
            m_brainHelper = new BrainHelper();
        }

        /// <summary>
        /// The dealer names blind the suit its hand is strongest in.
        /// </summary>
        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
        {
            ICardList hand = game.Players[playerIdx].CardsInHand;
            CardSuite best = CardSuite.Clubs;
            foreach (CardSuite suit in CardSuiteHelper.Suites)
            {
                best = Strength(hand, suit, null) > Strength(hand, best, null) ? suit : best;
            }
            cmd.SelectSuite(best);
        }

        /// <summary>
        /// Discards the lowest side card, rather one that leaves a suit void, never an ace while
        /// another is left. Plays to take every trick, leading trumps when its side made them.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
        {
            IPlayerEx player = (IPlayerEx)game.Players[playerIdx];
            ICardList hand = player.CardsInHand;
            CardSuite trump = game.Rules.TrumpSuite;
            ICard card;
            if (cmd.Reason == CardSelectReason.Discard)
            {
                card = null;
                for (int i = 0; i < hand.Count; i++)
                {
                    if (!IsTrump(hand[i], trump) && (card == null || DiscardScore(hand, hand[i]) < DiscardScore(hand, card)))
                    {
                        card = hand[i];
                    }
                }
            }
            else
            {
                bool bMakers = player.TeamBidEx == BidType.Accept || player.TeamBidEx == BidType.GoAlone;
                card = BrainTrickHelper.SelectPlay(game, player, true, bMakers && CountTrumps(hand, trump) >= 2, false);
            }
            if (card != null)
            {
                selectedCards.Add(card.Id);
            }
            m_brainHelper.SelectLowestCards(player, cmd, selectedCards);
        }

        /// <summary>
        /// First round: orders up when the hand, with the card the dealer's side gains (or less
        /// the one the other side gains), is strong enough, alone when very strong. Second round:
        /// names its strongest suit if strong enough, or when stuck. Asked to go alone: goes alone
        /// with a very strong hand.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
        {
            IPlayer player = game.Players[playerIdx];
            ICardList hand = player.CardsInHand;
            IConstArray<BidType> bids = cmd.PossibleBids;
            BidType bid = BidType.Pass;
            if (cmd.Reason == BidReason.Normal)
            {
                ICard top = game.Pile.Cards[0];
                double strength = Strength(hand, top.Suite, player.IsDealer ? top : null);
                if (!player.IsDealer)
                {
                    IPlayer partner = game.TeamMgr.GetPartner(player);
                    strength += (partner != null && partner.IsDealer ? 0.5 : -0.5) * CardStrength(top, top.Suite);
                }
                bid = strength >= STRENGTH_ALONE && BrainTrickHelper.Contains(bids, BidType.GoAlone) ? BidType.GoAlone
                    : strength >= STRENGTH_MAKE ? BidType.Accept : BidType.Pass;
            }
            else if (cmd.Reason == BidReason.SelectTrump)
            {
                double best = double.MinValue;
                for (int i = 0; i < bids.Count; i++)
                {
                    double strength = bids[i] >= BidType.Spades ? Strength(hand, (CardSuite)(bids[i] - BidType.Spades), null) : double.MinValue;
                    if (strength > best && (strength >= STRENGTH_MAKE || !BrainTrickHelper.Contains(bids, BidType.Pass)))
                    {
                        best = strength;
                        bid = bids[i];
                    }
                }
            }
            else if (Strength(hand, game.Rules.TrumpSuite, null) >= STRENGTH_ALONE)
            {
                bid = BidType.GoAlone;
            }
            cmd.SelectBid(BrainTrickHelper.Contains(bids, bid) ? bid : bids[0]);
        }

        /// <returns>The trumps the hand holds with that suit as trump: its cards, the jack of the
        /// same colour and the joker.</returns>
        internal static int CountTrumps(ICardList hand, CardSuite trump)
        {
            int count = 0;
            for (int i = 0; i < hand.Count; i++)
            {
                count += IsTrump(hand[i], trump) ? 1 : 0;
            }
            return count;
        }

        static bool IsTrump(ICard card, CardSuite trump)
        {
            return card.Suite == trump || card.Suite == CardSuite.Joker
                || (card.TypeId == CardTypeId.Jack && (int)card.Suite == ((int)trump ^ 2));
        }

        /// <summary>
        /// What a card is worth with that suit as trump: the Benny 3.5, the right bower 3, the
        /// left 2.5, the ace 2, king 1.6, queen 1.3, another trump 1; a side ace 1.
        /// </summary>
        static double CardStrength(ICard card, CardSuite trump)
        {
            if (!IsTrump(card, trump))
            {
                return card.TypeId == CardTypeId.Ace ? 1 : 0;
            }
            switch (card.Suite == CardSuite.Joker ? CardTypeId.Joker : card.TypeId)
            {
                case CardTypeId.Joker: return 3.5;
                case CardTypeId.Jack: return card.Suite == trump ? 3 : 2.5;
                case CardTypeId.Ace: return 2;
                case CardTypeId.King: return 1.6;
                case CardTypeId.Queen: return 1.3;
            }
            return 1;
        }

        /// <summary>
        /// The hand's worth (with the extra card, when not null), and half a point for each void
        /// side suit when it holds two trumps.
        /// </summary>
        static double Strength(ICardList hand, CardSuite trump, ICard extra)
        {
            double strength = extra == null ? 0 : CardStrength(extra, trump);
            for (int i = 0; i < hand.Count; i++)
            {
                strength += CardStrength(hand[i], trump);
            }
            foreach (CardSuite suit in CardSuiteHelper.Suites)
            {
                strength += suit != trump && CountTrumps(hand, trump) >= 2 && BrainTrickHelper.CountSuit(hand, suit) == 0 ? 0.5 : 0;
            }
            return strength;
        }

        static int DiscardScore(ICardList hand, ICard card)
        {
            return card.RuleBasedValue + (card.TypeId == CardTypeId.Ace ? 20 : 0) - (BrainTrickHelper.CountSuit(hand, card.RuleBasedSuite) == 1 ? 5 : 0);
        }

        /// <summary>
        /// Creates a new brain with the same rule-set info only. Dealer cards and helper state are
        /// not copied.
        /// </summary>
        public IAIBrain NewInstance()
        {
            return new AIBrainEuchreNormal(m_ruleSetInfo);
        }
    }
}
