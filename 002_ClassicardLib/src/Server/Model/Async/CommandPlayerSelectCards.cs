using Libs.Util;
using Libs.Util.Container;

using ClassicardLib.Properties;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Async
{
	/// <summary>
	/// Server-side selection command, which also records whether the player passed.
	/// </summary>
	public class CommandPlayerSelectCards : CommandPlayerSelectCardsBase, IAsyncCommand, ICommandPlayerSelectCardsResult
	{
		#region Fields

		/// <summary>
		/// Upper limit on the number of cards a selection can hold.
		/// </summary>
		const int MAX_CARDS = 128;

		// access internals of manager
		IAyncManager m_mgr;
		IPlayerEx m_player;
		bool m_bPassed;
		DynamicArray<ICardEx> m_cards = new DynamicArray<ICardEx>(MAX_CARDS);

		#endregion

		#region Constructors

		public CommandPlayerSelectCards(Libs.Net.Shadow.ShadowConstructorOnly v)
			: base(v)
		{
		}

		/// <summary>
		/// Asks the player for minCards to maxCards cards of its hand; the command goes to the
		/// manager, and to the player, at once.
		/// </summary>
		public CommandPlayerSelectCards(IAyncManager mgr, IAsyncCommandSender sender, IPlayerEx player, int minCards, int maxCards, CardSelectReason reason, CardTarget target, bool bAllowPass)
			: base(player, minCards, maxCards, reason, target, bAllowPass)
		{
			m_mgr = mgr;
			m_player = player;
			m_mgr.Execute(this, sender);
		}

		#endregion

		#region ICommandPlayerSelectCards related

        /// <summary>
        /// Only sets the flag; this also locks the command through IsLocked.
        /// </summary>
        public override void SYS_AskAI()
        {
            AskAI = true;
        }

		/// <summary>
		/// Only the first answer counts. Each id is looked up in the player's hand; an id that is
		/// not there gives a null card, which the validating command refuses.
		/// </summary>
		public override void SelectCards(int[] cardIds)
		{
			if (!IsAnswered)
			{
				IsAnswered = true;
				m_cards.Clear();
				foreach (int id in cardIds)
				{
					m_cards.Add(FindCardInHand(id));
				}
				m_mgr.Completed(this);
			}
		}

		public override void Pass()
		{
			if (!IsAnswered)
			{
				IsAnswered = true;
				m_bPassed = true;
				m_mgr.Completed(this);
			}
		}

		/// <summary>
		/// A client's answer: ignored when it answers an older version of the command or the
		/// command is locked (answered, or handed to the AI).
		/// </summary>
		public void SelectCards(int commandVersion, int[] cardIds)
		{
			if (commandVersion == CommandVersion && !IsLocked)
			{
				SelectCards(cardIds);
			}
		}

		public void Pass(int commandVersion)
		{
			if (commandVersion == CommandVersion && !IsLocked)
			{
				Pass();
			}
		}

		ICardEx FindCardInHand(int cardId)
		{
			ICardListEx hand = m_player.CardsInHandEx;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].Id == cardId)
				{
					return hand[i];
				}
			}
			return null;
		}

		#endregion

		#region ICommandPlayerSelectCardsResult Members

		public bool PlayerPassed
		{
			get { return m_bPassed; }
		}

		public IPlayerEx PlayerEx
		{
			get { return m_player; }
		}

		public IConstArray<ICardEx> CardsEx
		{
			get { return m_cards; }
		}

		#endregion
	}
}
