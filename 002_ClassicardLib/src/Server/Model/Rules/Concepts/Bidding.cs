using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// Called before a player is asked for a bid: the rule set fills allowedBids with the bids
	/// the player may make for that reason, or skips the player.
	/// </summary>
	internal delegate void DOnBiddingPreparePlayer(BidReason reason, IPlayerEx player, out bool rbSkip, DynamicBidArray allowedBids);

	// Note: For Schnepfe, we need a way to evaluate the number of tours for
	//       end of match.
	// Note: For schieber/Jass, store the last bidId as well as bid and compare
	//       for 150/160: who was the first player in a TeamBid?
	/// <summary>
	/// One bid from each player in seat order. With blind bidding a player is first asked
	/// blind, with the cards still hidden; the bid ShowCards turns the cards up and asks again
	/// normally. The bids are kept on the players (BidEx, IsBlindBidEx).
	/// </summary>
	internal class Bidding : IAsyncCommandSender
	{
		enum State
		{
			BiddingEnded,
			BiddingNextPlayer,
			BiddingWaitForPlayer,
			BiddingPlayerDone
		}

		private IGameWorld m_world;
		int m_activePlayerIdx;
		bool m_bAllowBlindBidding;
		int m_numPlayersAsked;

		bool m_bIsBlindBid;
		BidReason m_bidReason;

		State m_state;
		DOnBiddingPreparePlayer m_onPreparePlayer;
		DynamicBidArray m_allowedBids;
		ICommandPlayerSelectBidResult m_result;

		public Bidding(IGameWorld world)
		{
			m_world = world;
			m_allowedBids = new DynamicBidArray(SimpleBidValues.NumValues);
		}

		public bool IsActive
		{
			get { return m_state != State.BiddingEnded; }
		}

		public void Begin(int startPlayerIdx, bool bAllowBlindBidding, DOnBiddingPreparePlayer onPreparePlayer)
		{
			m_activePlayerIdx = startPlayerIdx;
			m_bAllowBlindBidding = bAllowBlindBidding;
			m_onPreparePlayer = onPreparePlayer;
			m_numPlayersAsked = 0;
			m_state = State.BiddingNextPlayer;
		}

		public void Update()
		{
			switch (m_state)
			{
				case State.BiddingNextPlayer:
					DoBiddingNextPlayer();
					break;
				case State.BiddingPlayerDone:
					DoBiddingPlayerDone();
					break;
			}
		}

		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			m_result = (ICommandPlayerSelectBidResult)cmd;
			m_state = State.BiddingPlayerDone;
		}

		void DoBiddingNextPlayer()
		{
			if (m_numPlayersAsked >= m_world.PlayerListEx.Count)
			{
				m_state = State.BiddingEnded;
				return;
			}
			m_bIsBlindBid = m_bAllowBlindBidding;
			AskActivePlayer();
		}

		void AskActivePlayer()
		{
			IPlayerEx player = m_world.PlayerListEx[m_activePlayerIdx];
			m_bidReason = m_bIsBlindBid ? BidReason.Blind : BidReason.Normal;
			m_allowedBids.Clear();
			bool bSkip;
			m_onPreparePlayer(m_bidReason, player, out bSkip, m_allowedBids);
			if (bSkip)
			{
				NextPlayer();
				return;
			}

			if (!m_bIsBlindBid)
			{
				player.CardsInHandEx.SetCardShowPolicy(CardShowPolicy.Show, true);
			}
			m_state = State.BiddingWaitForPlayer;
			m_world.AsyncPlayerSelectBid(player, m_allowedBids, m_bidReason, this);
		}

		void DoBiddingPlayerDone()
		{
			if (m_bIsBlindBid && m_result.Bid == BidType.ShowCards)
			{
				m_bIsBlindBid = false;
				AskActivePlayer();
				return;
			}

			m_result.PlayerEx.BidEx = m_result.Bid;
			m_result.PlayerEx.IsBlindBidEx = m_bIsBlindBid;
			NextPlayer();
		}

		void NextPlayer()
		{
			m_activePlayerIdx = (m_activePlayerIdx + 1) % m_world.PlayerListEx.Count;
			m_numPlayersAsked++;
			m_state = State.BiddingNextPlayer;
		}
	}
}
