/*
 * A card selection question put to a player, made to be written to and read from a shadow stream.
 * It stores the player, the range MinCards to MaxCards, the reason, the target and whether passing
 * is allowed, together with a version and three state flags. Subclasses supply Pass, SelectCards
 * and SYS_AskAI. Serialize and Deserialize write and read the same ten fields in the same order.
 */
using Libs.Util;
using Libs.Util.Container;
using Libs.Net.Shadow;
using Libs.Net.Concepts.Shared;

using ClassicardLib.Properties;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Shared.Model
{
	public abstract class CommandPlayerSelectCardsBase : ICommandPlayerSelectCards, IGameState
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

		/// <summary>
		/// The player's answer: the ids of the cards chosen.
		/// </summary>
		public abstract void SelectCards(int[] cardIds);
		#endregion

		#region Public Members
		#region URDs

		/// <summary>
		/// Leaves every field at its default, version 0 and no player, for Deserialize to fill.
		/// </summary>
		public CommandPlayerSelectCardsBase(ShadowConstructorOnly v)
		{
		}

		/// <summary>
		/// Asks the player for minCards to maxCards cards, for the reason and the target given.
		/// </summary>
		public CommandPlayerSelectCardsBase(IPlayer player, int minCards, int maxCards, CardSelectReason reason, CardTarget target, bool bAllowPass)
		{
			m_player = player;
			m_minCards = minCards;
			m_maxCards = maxCards;
			m_reason = reason;
			m_target = target;
			m_bAllowPass = bAllowPass;
		}

		public bool IsAnswered
		{
			get { return m_bIsAnswered; }
			set { m_bIsAnswered = value; }
		}

		public bool IsLocked
		{
			// True once the command is answered or AskAI is set. PlayerCmd then offers the command
			// to no one, and the server refuses answers that come with a version.
			get { return m_bIsAnswered || m_bAskAI; }
		}

		public bool AskAI
		{
			get { return m_bAskAI; }
			set { m_bAskAI = value; }
		}

		public int PlayerId
		{
			get { return m_player.Id; }
		}

		public int CommandVersion
		{
			// Neither constructor sets the version; a client compares it with the version it last
			// answered.
			get { return m_commandVersion; }
			set { m_commandVersion = value; }
		}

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

		public CardSelectReason Reason
		{
			get { return m_reason; }
		}

		public CardTarget Target
		{
			get { return m_target; }
		}

		#endregion URDs
		#region IShadowable

		public ShadowTag SYS_Tag
		{
			get { return m_shadowTag; }
			set { m_shadowTag = value; }
		}

		public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
		{
			// Deserialize reads these fields in this order, so a field added here must be added
			// there at the same place.
			writer.Write(m_commandVersion);
			writer.Write(m_reason);
			writer.Write(m_target);
			writer.Write(m_player);
			writer.Write(m_minCards);
			writer.Write(m_maxCards);
			writer.Write(m_bAllowPass);
			writer.Write(m_bHasBeenAskedBefore);
			writer.Write(m_bIsAnswered);
			writer.Write(m_bAskAI);
		}

		public void Deserialize(IShadowReader reader)
		{
			reader.Read(out m_commandVersion);
			reader.Read(out m_reason);
			reader.Read(out m_target);
			reader.Read(out m_player);
			reader.Read(out m_minCards);
			reader.Read(out m_maxCards);
			reader.Read(out m_bAllowPass);
			reader.Read(out m_bHasBeenAskedBefore);
			reader.Read(out m_bIsAnswered);
			reader.Read(out m_bAskAI);
		}

		public void DeserializationComplete()
		{
		}
		#endregion
		#endregion
	}
}
