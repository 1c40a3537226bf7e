/*
 * Keeps the Knockout whist statistics as five counters on top of the shared ones in AStatsBase.
 * Each counter is raised by one rule event. Serialize and Deserialize call the base class first,
 * so the base data comes before these five in the stream. The order of the five writes must match
 * the order of the five reads.
 */
using Lib.Storage.Persistent;
using ClassicardLib.Facade.Model.Rules;

namespace ClassicardLib.Client.Persistence
{
    internal class StatsGameWhistKnockout : AStatsBase, IStatsGameWhistKnockout
    {
        private int m_returnFromDogsLife;
        private int m_kOInFirstRound;
        /// <summary>
        /// Backs the KO property and is raised by KNOCKOUTTWO events.
        /// </summary>
        private int m_KOTwo;
        private int m_twoRoundGame;
        private int m_tenRoundGame;

        public StatsGameWhistKnockout()
            : base((int)PersistentTables.StatsWhistKnockout)
        {
        }

        public override void SetToDefault()
        {
            m_returnFromDogsLife = 0;
            m_kOInFirstRound = 0;
            m_KOTwo = 0;
            m_twoRoundGame = 0;
            m_tenRoundGame = 0;
            // The five counters are cleared before the base class reset runs.
            base.SetToDefault();
        }

        public override void Serialize(IWriter writer, out int rVersion)
        {
            base.Serialize(writer, out rVersion);
            // Replaces the version the base class reported, so the stored version is this class's
            // layout number, 2.
            rVersion = 2;
            writer.Write(m_returnFromDogsLife);
            writer.Write(m_kOInFirstRound);
            writer.Write(m_KOTwo);
            writer.Write(m_twoRoundGame);
            writer.Write(m_tenRoundGame);
        }

        public override void Deserialize(IReader reader, int version)
        {
            base.Deserialize(reader, version);

            // For any other version no counters are read, and the five fields keep the values they
            // held.
            if (version == 2)
            {
                reader.Read(ref m_returnFromDogsLife);
                reader.Read(ref m_kOInFirstRound);
                reader.Read(ref m_KOTwo);
                reader.Read(ref m_twoRoundGame);
                reader.Read(ref m_tenRoundGame);
            }
        }

        public int ReturnFromDogsLife
        {
            get { return m_returnFromDogsLife; }
        }

        public int KOInFirstRound
        {
            get { return m_kOInFirstRound; }
        }

        public int KO
        {
            get { return m_KOTwo; }
        }

        public int TwoRoundGame
        {
            get { return m_twoRoundGame; }
        }

        public int TenRoundGame
        {
            get { return m_tenRoundGame; }
        }

        /// <summary>
        /// DOGSLIFE: back from the dog's life; GOODSTART: a knockout in the first round;
        /// KNOCKOUTTWO: a knockout; KISHORT and LONGDRAG: a game over in two or in ten rounds.
        /// </summary>
        protected override void AddGameEvent(int eventId)
        {
            // An unknown event id matches no case and changes nothing. Inc takes the field by ref,
            // so one helper raises whichever counter is chosen.
            switch (eventId)
            {
                case RuleEventWhistKnockout.DOGSLIFE: Inc(ref m_returnFromDogsLife); break;
                case RuleEventWhistKnockout.GOODSTART: Inc(ref m_kOInFirstRound); break;
                case RuleEventWhistKnockout.KNOCKOUTTWO: Inc(ref m_KOTwo); break;
                case RuleEventWhistKnockout.KISHORT: Inc(ref m_twoRoundGame); break;
                case RuleEventWhistKnockout.LONGDRAG: Inc(ref m_tenRoundGame); break;
            }
        }

        /// <summary>
        /// Forwards to the base class event, so subscribers through IStatsBase get the base class's
        /// change notifications.
        /// </summary>
        event DPersistentContentChanged IStatsBase.OnChanged
        {
            add { base.OnChanged += value; }
            remove { base.OnChanged -= value; }
        }
    }

}
