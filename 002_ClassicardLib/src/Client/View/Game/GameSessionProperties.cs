using System;

using Microsoft.Xna.Framework.Net;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.View.Game
{
	public partial class GameSessionProperties
	{
		public const int INVALID_RULESET_VARIANTID = -1;

		int m_version;
		int m_ruleSetVariantId;
		RuleSet m_ruleSet;
		NetworkSessionProperties m_sessionProperties;

		enum GameProperties
		{
			Version,
			RuleSet,
			VariantId,
		}

		/// <summary>
		/// Only model version 8 matches; both older and newer versions are rejected.
		/// </summary>
		public bool IsCorrectVersion { get { return m_version == 8; } }

		/// <summary>
		/// Empty when the version matches, otherwise a text naming the other version.
		/// </summary>
		public string VersionAsString { get { return IsCorrectVersion ? String.Empty : ModelVersionDesc.Get(m_version); } }

		public bool IsNewerVersion { get { return m_version > 8; } }

		public RuleSet RuleSet { get { return m_ruleSet; } set { m_ruleSet = value; } }

		public int RuleSetVariantId { get { return m_ruleSetVariantId; } set { m_ruleSetVariantId = value; } }

		public GameSessionProperties()
		{
			m_sessionProperties = new NetworkSessionProperties();
			m_version = 8;
			// Starts with no variant chosen, marked by -1.
			m_ruleSetVariantId = INVALID_RULESET_VARIANTID;
		}

		/// <summary>
		/// The properties as the session carries them, each at the place GameProperties gives it.
		/// </summary>
		public NetworkSessionProperties SessionProperties
		{
			get
			{
				m_sessionProperties[(int)GameProperties.Version] = m_version;
				m_sessionProperties[(int)GameProperties.RuleSet] = (int)m_ruleSet;
				m_sessionProperties[(int)GameProperties.VariantId] = m_ruleSetVariantId;
				return m_sessionProperties;
			}
		}
	}
}
