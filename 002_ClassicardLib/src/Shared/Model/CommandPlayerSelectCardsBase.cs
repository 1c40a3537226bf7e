using Libs.Util;
using Libs.Util.Container;
using Libs.Net.Serialization;
using Libs.Net.Shadow;

using ClassicardLib.Properties;
using ClassicardLib.Shared.Net;
using ClassicardLib.Facade.Net;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Shared.Model
{
	/// <summary>
	/// Shared state of a card-selection request; min and max card counts and the pass flag limit
	/// valid answers.
	/// </summary>
	public abstract class CommandPlayerSelectCardsBase : ICommandPlayerSelectCards
	{
		#region Fields

		int m_commandVersion;
		CardSelectReason m_reason;
		CardTarget m_target;

		IPlayer m_player;

		int m_minCards;
		int m_maxCards;

		bool m_bAllowPass;
		bool m_bHasBeenAskedBefore;

		bool m_bIsAnswered;
		bool m_bAskAI;

		ShadowTag m_shadowTag;

		#endregion

		#region ICommandPlayerSelectCards related
        
        public abstract void SYS_AskAI();

		public abstract void Pass();
		#endregion

		#region Public Members
		#region URDs

		/// <summary>
		/// Constructor used only when a shadow copy is built; its fields are filled in later.
		/// </summary>
		public CommandPlayerSelectCardsBase(ShadowConstructorOnly v)
		{
		}

		public bool IsAnswered
		{
			get { return m_bIsAnswered; }
			set { m_bIsAnswered = value; }
		}

		/// <summary>
		/// Once answered or handed to the AI, the command is locked against further input.
		/// </summary>
		public bool IsLocked
		{
			get { return m_bIsAnswered || m_bAskAI; }
		}

		public bool AskAI
		{
			get { return m_bAskAI; }
			set { m_bAskAI = value; }
		}

		public int PlayerId
		{
			// Throws if no player has been set.
			get { return m_player.Id; }
		}

		public int CommandVersion
		{
			get { return m_commandVersion; }
			set { m_commandVersion = value; }
		}

		/// <summary>
		/// Marks a retry; the AI firewall treats a repeat request as a bad earlier answer.
		/// </summary>
		public bool SYS_HasBeenAskedBefore
		{
			get { return m_bHasBeenAskedBefore; }
			set { m_bHasBeenAskedBefore = value; }
		}

		public IPlayer Player
		{
			get { return m_player; }
		}

		public int MinCards
		{
			get { return m_minCards; }
		}

		public int MaxCards
		{
			get { return m_maxCards; }
		}

		public bool AllowPass
		{
			get { return m_bAllowPass; }
		}

		#endregion URDs
		#region IShadowable

		public ShadowTag SYS_Tag
		{
			get { return m_shadowTag; }
			set { m_shadowTag = value; }
		}

		public void DeserializationComplete()
		{
		}
		#endregion
		#endregion
	}
}
