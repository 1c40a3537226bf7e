/*
 * Hearts statistics: the common win, loss and bid statistics plus four counters of Hearts events.
 * Its fields follow the base block in the stream, and it reports version 3 for them. On load the
 * four counters are read only when the stored version is 3; at any other version they keep the
 * values they held. AddGameEvent counts the four Hearts event ids through Inc, and the explicit
 * IStatsBase.OnChanged passes subscriptions on to the base event.
 */
using System;

using Lib.Storage.Persistent;
using ClassicardLib.Facade.Model.Rules;

namespace ClassicardLib.Client.Persistence {
    internal class StatsGameHearts : AStatsBase, IStatsGameHearts {

        int m_shootTheMoon;
        int m_shootTheSun;
        int m_flawslessVictory;
        int m_steamrolled;

        public StatsGameHearts()
            : base((int)StatsId.GameHearts) {
        }
        /// <summary>
        /// The Hearts counters are zeroed before base.SetToDefault, whose single change notice then
        /// sees them at zero.
        /// </summary>
        public override void SetToDefault() {
            m_shootTheMoon = 0;
            m_shootTheSun = 0;
            m_flawslessVictory = 0;
            m_steamrolled = 0;
            base.SetToDefault();
        }

        enum Version {
            Current = 3,
        }

        public override void Serialize(IWriter writer, out int rVersion) {
            base.Serialize(writer, out rVersion);
            // Set after the base call, because the base sets rVersion to 0.
            rVersion = (int)Version.Current;
            writer.Write(m_shootTheMoon);
            writer.Write(m_shootTheSun);
            writer.Write(m_flawslessVictory);
            writer.Write(m_steamrolled);
        }
        public override void Deserialize(IReader reader, int version) {
            // The base block comes first in the stream; if it throws, the Hearts counters are not
            // read at all.
            base.Deserialize(reader, version);
            if (version == (int)Version.Current) {
                reader.Read(ref m_shootTheMoon);
                reader.Read(ref m_shootTheSun);
                reader.Read(ref m_flawslessVictory);
                reader.Read(ref m_steamrolled);
            }
        }

        #region Properties

        public int ShootTheMoon { get { return m_shootTheMoon; } }
        public int ShootTheSun { get { return m_shootTheSun; } }
        public int FlawlessVictory { get { return m_flawslessVictory; } }
        public int Steamrolled { get { return m_steamrolled; } }
        #endregion

        protected override void AddGameEvent(int eventId) {
            // Any other id is ignored.
            switch (eventId) {
                case RuleEventHearts.SHOOT_THE_MOON: Inc(ref m_shootTheMoon); break;
                case RuleEventHearts.SHOOT_THE_SUN: Inc(ref m_shootTheSun); break;
                case RuleEventHearts.FLAWLESS_VICTORY: Inc(ref m_flawslessVictory); break;
                case RuleEventHearts.STEAMROLLED: Inc(ref m_steamrolled); break;
            }
        }

        event DPersistentContentChanged IStatsBase.OnChanged {
            add { base.OnChanged += value; }
            remove { base.OnChanged -= value; }
        }
    }
}
