/*
 * Keeps five Spades counters beside the statistics of AStatsBase, and AddGameEvent raises each one
 * by one for its rule event. Serialize writes the base's data and then the counters, reporting
 * version 2. Deserialize reads the base's data and then the counters in the same order, but only
 * for version 2. The explicit IStatsBase event is the base's OnChanged.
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

	class StatsGameSpades : AStatsBase, IStatsGameSpades
	{
		int m_doubleNIL;
		int m_doubleBlindNIL;
		int m_shootTheMoon;
		int m_blindShootTheMoon;
		int m_sandbagged;

		public StatsGameSpades() : base(6) { }

		public override void SetToDefault()
		{
			// The counters are cleared before the base resets its own part.
			m_doubleNIL = 0;
			m_doubleBlindNIL = 0;
			m_shootTheMoon = 0;
			m_blindShootTheMoon = 0;
			m_sandbagged = 0;
			base.SetToDefault();
		}

		public override void Serialize(IWriter writer, out int rVersion)
		{
			base.Serialize(writer, out rVersion);
			// Set after the base call, so the version of this class replaces the base's.
			rVersion = 2;
			writer.Write(m_doubleNIL);
			writer.Write(m_doubleBlindNIL);
			writer.Write(m_shootTheMoon);
			writer.Write(m_blindShootTheMoon);
			writer.Write(m_sandbagged);
		}

		public override void Deserialize(IReader reader, int version)
		{
			base.Deserialize(reader, version);
			// Any other version leaves all five counters untouched; the base has already read its
			// part.
			if (version == 2)
			{
				reader.Read(ref m_doubleNIL);
				reader.Read(ref m_doubleBlindNIL);
				reader.Read(ref m_shootTheMoon);
				reader.Read(ref m_blindShootTheMoon);
				reader.Read(ref m_sandbagged);
			}
		}

		#region IStatsGameSpades Members

		public int DoubleNIL
		{
			get { return m_doubleNIL; }
		}

		public int DoubleBlindNIL
		{
			get { return m_doubleBlindNIL; }
		}

		public int ShootTheMoon
		{
			get { return m_shootTheMoon; }
		}

		public int BlindShootTheMoon
		{
			get { return m_blindShootTheMoon; }
		}

		public int Sandbagged
		{
			get { return m_sandbagged; }
		}

		#endregion

		protected override void AddGameEvent(int eventId)
		{
			// Other event ids are ignored.
			switch (eventId)
			{
				case RuleEventSpades.DOUBLE_NIL: Inc(ref m_doubleNIL); break;
				case RuleEventSpades.DOUBLE_BLIND_NIL: Inc(ref m_doubleBlindNIL); break;
				case RuleEventSpades.SHOOT_THE_MOON: Inc(ref m_shootTheMoon); break;
				case RuleEventSpades.BLIND_SHOOT_THE_MOON: Inc(ref m_blindShootTheMoon); break;
				case RuleEventSpades.SANDBAGGED: Inc(ref m_sandbagged); break;
			}
		}

		/// <summary>
		/// Subscribing through IStatsBase subscribes to the base's OnChanged.
		/// </summary>
		event DPersistentContentChanged IStatsBase.OnChanged
		{
			add { base.OnChanged += value; }
			remove { base.OnChanged -= value; }
		}
	}

	#endregion
}
