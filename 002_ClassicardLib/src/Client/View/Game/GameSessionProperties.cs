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

		/// <summary>
		/// The model version; 0 in a search finds sessions of every version.
		/// </summary>
		public int Version { get { return m_version; } set { m_version = value; } }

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
		/// The properties of a session found; a value it lacks reads as "any".
		/// </summary>
		public GameSessionProperties(NetworkSessionProperties properties)
			: this()
		{
			m_version = properties[(int)GameProperties.Version] ?? 0;
			m_ruleSet = (RuleSet)(properties[(int)GameProperties.RuleSet] ?? 0);
			m_ruleSetVariantId = properties[(int)GameProperties.VariantId] ?? INVALID_RULESET_VARIANTID;
		}

		/// <summary>
		/// The properties as the session carries them, each at the place GameProperties gives it.
		/// In a search, version 0, RuleSet.UNDEFINED and no variant are left out: any matches.
		/// </summary>
		public NetworkSessionProperties SessionProperties
		{
			get
			{
				m_sessionProperties[(int)GameProperties.Version] = m_version != 0 ? m_version : (int?)null;
				m_sessionProperties[(int)GameProperties.RuleSet] = m_ruleSet != RuleSet.UNDEFINED ? (int)m_ruleSet : (int?)null;
				m_sessionProperties[(int)GameProperties.VariantId] = m_ruleSetVariantId != INVALID_RULESET_VARIANTID ? m_ruleSetVariantId : (int?)null;
				return m_sessionProperties;
			}
		}
	}
}
