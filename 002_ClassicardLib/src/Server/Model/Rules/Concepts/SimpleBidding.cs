using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Facade.Model;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// Called before a player is asked: the rule set sees the bids made so far, fills
	/// allowedBids, or skips the player.
	/// </summary>
	internal delegate void DOnSimpleBiddingPreparePlayer(BidReason reason, IPlayerEx player, IConstArray<SimpleBidRecord> bidsSoFar, out bool rbSkip, DynamicBidArray allowedBids);

	// Note: For Schnepfe, we need a way to evaluate the number of tours for
	//       end of match.
	// Note: For schieber/Jass, store the last bidId as well as bid and compare
	//       for 150/160: who was the first player in a TeamBid?
	/// <summary>
	/// One bid from each player in seat order, all for the same reason; the answers are kept in
	/// the order they were made (Results).
	/// </summary>
	internal class SimpleBidding : IAsyncCommandSender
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
		int m_numPlayersAsked;

		BidReason m_bidReason;

		State m_state;
		DOnSimpleBiddingPreparePlayer m_onPreparePlayer;
		DynamicBidArray m_allowedBids;
		DynamicArray<SimpleBidRecord> m_bids;
		ICommandPlayerSelectBidResult m_result;

		public SimpleBidding(IGameWorld world)
		{
			m_world = world;
			m_allowedBids = new DynamicBidArray(SimpleBidValues.NumValues);
			m_bids = new DynamicArray<SimpleBidRecord>(ServerConstants.MAX_PLAYERS);
		}

		public bool IsActive
		{
			get { return m_state != State.BiddingEnded; }
		}

		/// <summary>
		/// The bids of the last bidding, in the order they were made; skipped players have none.
		/// </summary>
		public IConstArray<SimpleBidRecord> Results
		{
			get { return m_bids; }
		}

		public void Begin(int startPlayerIdx, BidReason reason, DOnSimpleBiddingPreparePlayer onPreparePlayer)
		{
			m_activePlayerIdx = startPlayerIdx;
			m_bidReason = reason;
			m_onPreparePlayer = onPreparePlayer;
			m_numPlayersAsked = 0;
			m_bids.Clear();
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

			IPlayerEx player = m_world.PlayerListEx[m_activePlayerIdx];
			m_allowedBids.Clear();
			bool bSkip;
			m_onPreparePlayer(m_bidReason, player, m_bids, out bSkip, m_allowedBids);
			if (bSkip)
			{
				NextPlayer();
				return;
			}

			m_state = State.BiddingWaitForPlayer;
			m_world.AsyncPlayerSelectBid(player, m_allowedBids, m_bidReason, this);
		}

		void DoBiddingPlayerDone()
		{
			m_bids.Add(new SimpleBidRecord(m_activePlayerIdx, m_result.Bid));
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
