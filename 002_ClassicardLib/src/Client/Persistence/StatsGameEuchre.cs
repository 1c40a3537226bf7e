/*
 * Keeps four Euchre counters beside the statistics of AStatsBase. AddGameEvent, an override of the
 * base's, increments the counter that matches a rule event. Serialize writes the base's data first
 * and the counters after it, and Deserialize reads them back in the same order. The IStatsBase
 * change event is the base's OnChanged.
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

	class StatsGameEuchre : AStatsBase, IStatsGameEuchre
	{
		int m_oneManArmy;
		int m_euchre;
		int m_superEuchre;
		int m_hailToTheKing;

		public StatsGameEuchre() : base(3) { }

		public override void SetToDefault()
		{
			m_oneManArmy = 0;
			m_euchre = 0;
			m_superEuchre = 0;
			m_hailToTheKing = 0;
			base.SetToDefault();
		}

		public override void Serialize(IWriter writer, out int rVersion)
		{
			// The rVersion the base gives is replaced with 2 once the base has written its part,
			// and Deserialize reads the counters only for that version.
			base.Serialize(writer, out rVersion);
			rVersion = 2;
			writer.Write(m_oneManArmy);
			writer.Write(m_euchre);
			writer.Write(m_superEuchre);
			writer.Write(m_hailToTheKing);
		}

		public override void Deserialize(IReader reader, int version)
		{
			base.Deserialize(reader, version);
			// Data of any other version leaves the counters as they were before the call.
			if (version == 2)
			{
				reader.Read(ref m_oneManArmy);
				reader.Read(ref m_euchre);
				reader.Read(ref m_superEuchre);
				reader.Read(ref m_hailToTheKing);
			}
		}

		#region IStatsGameEuchre Members

		public int OneManArmy
		{
			get { return m_oneManArmy; }
		}

		public int Euchre
		{
			get { return m_euchre; }
		}

		public int SuperEuchre
		{
			get { return m_superEuchre; }
		}

		public int HailToTheKing
		{
			get { return m_hailToTheKing; }
		}

		#endregion

		protected override void AddGameEvent(int eventId)
		{
			// Ids of other events change nothing.
			switch (eventId)
			{
				case RuleEventEuchre.ONE_MAN_ARMY: Inc(ref m_oneManArmy); break;
				case RuleEventEuchre.EUCHRE: Inc(ref m_euchre); break;
				case RuleEventEuchre.SUPER_EUCHRE: Inc(ref m_superEuchre); break;
				case RuleEventEuchre.HAIL_TO_THE_KING: Inc(ref m_hailToTheKing); break;
			}
		}

		event DPersistentContentChanged IStatsBase.OnChanged
		{
			add { base.OnChanged += value; }
			remove { base.OnChanged -= value; }
		}
	}

	#endregion
}
