/*
 * Keeps two Oh Hell values beside the statistics of AStatsBase: a count of GOT_ALL_TRICKS events
 * and the largest bid won. AddGameEvent turns rule events into updates of these values. Serialize
 * appends both values after the base's data and reports version 2, and Deserialize reads them back
 * only for that version.
 */
using Libs.Render;
using Libs.Util;
using Lib.Storage.Persistent;

using ClassicardLib.Properties;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Shared.Model;
using ClassicardLib.Client.Persistence;

namespace ClassicardLib.Client.Persistence
{
	#region Stats structure

	class StatsGameOhHell : AStatsBase, IStatsGameOhHell
	{
		int m_gotAllTricks;
		int m_bidWon;

		public StatsGameOhHell() : base(5) { }

		public override void SetToDefault()
		{
			m_gotAllTricks = 0;
			m_bidWon = 0;
			base.SetToDefault();
		}

		public override void Serialize(IWriter writer, out int rVersion)
		{
			base.Serialize(writer, out rVersion);
			// Overwrites the version the base gave, after the base has written its part.
			rVersion = 2;
			writer.Write(m_gotAllTricks);
			writer.Write(m_bidWon);
		}

		public override void Deserialize(IReader reader, int version)
		{
			base.Deserialize(reader, version);
			// With any other version, both values stay as they were.
			if (version == 2)
			{
				reader.Read(ref m_gotAllTricks);
				reader.Read(ref m_bidWon);
			}
		}

		#region IStatsGameOhHell Members

		public int GotAllTricks
		{
			get { return m_gotAllTricks; }
		}

		public int BidWon
		{
			get { return m_bidWon; }
		}

		#endregion

		/// <summary>
		/// BidWon keeps the largest bid of all the tricks of a round that was made: 2 after
		/// WIN_BID_TWO, 6 after WIN_BID_SIX. The guess events have no counter: the guess awards
		/// follow the right-on bid streak.
		/// </summary>
		protected override void AddGameEvent(int eventId)
		{
			switch (eventId)
			{
				case RuleEventOhHell.GOT_ALL_TRICKS: Inc(ref m_gotAllTricks); break;
				case RuleEventOhHell.WIN_BID_TWO: SetBidWon(AwardsCollection.BID_TWO_SUCCESS); break;
				case RuleEventOhHell.WIN_BID_SIX: SetBidWon(AwardsCollection.BID_SIX_SUCCESS); break;
			}
		}

		/// <summary>
		/// Keeps the maximum: a bid no larger than the kept one changes nothing and raises no
		/// change event.
		/// </summary>
		void SetBidWon(int bid)
		{
			if (bid > m_bidWon)
			{
				m_bidWon = bid;
				SendOnChanged();
			}
		}

		/// <summary>
		/// Subscribers that come through IStatsBase are added to, and removed from, the base's
		/// OnChanged.
		/// </summary>
		event DPersistentContentChanged IStatsBase.OnChanged
		{
			add { base.OnChanged += value; }
			remove { base.OnChanged -= value; }
		}
	}

	#endregion
}
