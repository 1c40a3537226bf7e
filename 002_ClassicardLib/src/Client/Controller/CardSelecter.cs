using Libs.Audio;
using Libs.Util;
using Libs.Util.Container;

using BeltaRo.Input;

using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.Controller;

namespace ClassicardLib.Client.Controller
{
	public partial class CardSelecter : IPlayerCardSelectionInfo, IPlayerCmdInfo
	{
		#region Fields
		bool m_bHasFocus = false;
		int m_currentFocusId = -1;

		int[] m_selectedIndices = null;
		int m_selectionCount;
		int cardMoveSoundId;

		IPlayer m_player;

		// Our stream of selected cards.
		DynamicArray<int> m_selectedCards;

		// Last command sent.
		PlayerCmd m_playerCmd;
		// The version of the command the selection is for.
		int m_lastCmdVersion;
		// The version of the command the focus was last put on the hand for.
		int m_focusCmdVersion = -1;
		#endregion

		#region IPlayerCardSelectionInfo Members

		public void SetFocus(bool bHasFocus)
		{
			m_bHasFocus = bHasFocus;
		}

		public int CardFocus
		{
			get { return m_currentFocusId; }
		}

		public bool CardSelected(int cardId)
		{
			return IsSelected(cardId);
		}

		/// <summary>
		/// An index counts as selected when LocateIndexOf finds it, that is returns 0 or more.
		/// </summary>
		bool IsSelected(int idx)
		{
			return LocateIndexOf(idx) >= 0;
		}

		void Clear()
		{
			m_selectionCount = 0;
		}

		void AddItem(int item)
		{
			// No bounds check; the caller must keep the count below the length of
			// m_selectedIndices.
			m_selectedIndices[m_selectionCount] = item;
			m_selectionCount++;
		}

		void RemoveItemAtIdx(int idx)
		{
			// Swap-remove: the last entry fills the gap, so selection order is not kept but
			// removal costs O(1).
			m_selectedIndices[idx] = m_selectedIndices[m_selectionCount - 1];
			m_selectionCount--;
		}
		#endregion

		/// <summary>
		/// Selects cards of the player's hand for the commands that ask the player for cards and
		/// sends them through playerCmd.
		/// </summary>
		public CardSelecter(IPlayer player, PlayerCmd playerCmd)
		{
			m_player = player;
			m_playerCmd = playerCmd;
		}

		/// <summary>
		/// The card command that waits for this player's answer, or null.
		/// </summary>
		ICommandPlayerSelectCards PendingCmd
		{
			get { return m_playerCmd.PendingCmd as ICommandPlayerSelectCards; }
		}

		public bool HasPendingCmd
		{
			get { return PendingCmd != null; }
		}

		public bool AllowPass
		{
			get
			{
				ICommandPlayerSelectCards cmd = PendingCmd;
				return cmd == null || cmd.AllowPass;
			}
		}

		public int MinSelect
		{
			get
			{
				ICommandPlayerSelectCards cmd = PendingCmd;
				return cmd != null ? cmd.MinCards : 0;
			}
		}

		public int MaxSelect
		{
			get
			{
				ICommandPlayerSelectCards cmd = PendingCmd;
				return cmd != null ? cmd.MaxCards : 0;
			}
		}

		public int NumCurrentlySelected
		{
			get { return m_selectionCount; }
		}

		/// <returns>The place of the card id in the selection, or -1.</returns>
		int LocateIndexOf(int cardId)
		{
			for (int i = 0; i < m_selectionCount; i++)
			{
				if (m_selectedIndices[i] == cardId)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// With the focus and a pending card command: left and right move over the hand; A selects
		/// or unselects the card in focus (only selectable cards, up to MaxSelect) and sends the
		/// selection once it is full; X sends a smaller selection of at least MinSelect cards, or
		/// passes when nothing is selected and passing is allowed.
		/// </summary>
		public void OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			ICommandPlayerSelectCards cmd = PendingCmd;
			if (!bPressed || !m_bHasFocus || cmd == null)
			{
				return;
			}
			if (m_selectedIndices == null || m_selectedIndices.Length != cmd.MaxCards || m_lastCmdVersion != cmd.CommandVersion)
			{
				// A new command starts with an empty selection.
				m_lastCmdVersion = cmd.CommandVersion;
				m_selectedIndices = new int[cmd.MaxCards];
				Clear();
			}

			switch (btn)
			{
				case VirtualButtons.BtnDPadLeft:
				case VirtualButtons.JoystickLeft:
					MoveFocus(-1);
					break;
				case VirtualButtons.BtnDPadRight:
				case VirtualButtons.JoystickRight:
					MoveFocus(1);
					break;
				case VirtualButtons.BtnA:
					ToggleFocusedCard(cmd);
					if (m_selectionCount == cmd.MaxCards)
					{
						Send(cmd);
					}
					break;
				case VirtualButtons.X:
					if (m_selectionCount == 0 && cmd.AllowPass)
					{
						m_playerCmd.Answered(cmd);
						cmd.Pass();
					}
					else if (m_selectionCount > 0 && m_selectionCount >= cmd.MinCards)
					{
						Send(cmd);
					}
					break;
			}
		}

		/// <summary>
		/// Puts the focus on the hand for each new card command: when the card in focus is not in
		/// the hand (none yet, or it has been played) or may not be chosen, the first card that
		/// may be selected takes the focus.
		/// </summary>
		public void Update()
		{
			ICommandPlayerSelectCards cmd = PendingCmd;
			ICardList hand = m_player.CardsInHand;
			int first = -1, focus = -1;
			for (int i = 0; cmd != null && i < hand.Count; i++)
			{
				first = (first < 0 && hand[i].CanBeSelected) ? i : first;
				focus = hand[i].Id == m_currentFocusId ? i : focus;
			}
			if (first < 0 || cmd.CommandVersion == m_focusCmdVersion)
			{
				return;
			}
			m_focusCmdVersion = cmd.CommandVersion;
			if (focus < 0 || !hand[focus].CanBeSelected)
			{
				m_currentFocusId = hand[first].Id;
			}
		}

		void MoveFocus(int step)
		{
			ICardList hand = m_player.CardsInHand;
			if (hand.Count == 0)
			{
				return;
			}
			int idx = 0;
			while (idx < hand.Count && hand[idx].Id != m_currentFocusId)
			{
				idx++;
			}
			idx = (idx == hand.Count) ? 0 : System.Math.Max(0, System.Math.Min(hand.Count - 1, idx + step));
			m_currentFocusId = hand[idx].Id;
		}

		void ToggleFocusedCard(ICommandPlayerSelectCards cmd)
		{
			int idx = LocateIndexOf(m_currentFocusId);
			if (idx >= 0)
			{
				RemoveItemAtIdx(idx);
				return;
			}
			ICardList hand = m_player.CardsInHand;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].Id == m_currentFocusId && hand[i].CanBeSelected && m_selectionCount < cmd.MaxCards)
				{
					AddItem(m_currentFocusId);
				}
			}
		}

		void Send(ICommandPlayerSelectCards cmd)
		{
			int[] cardIds = new int[m_selectionCount];
			System.Array.Copy(m_selectedIndices, cardIds, m_selectionCount);
			Clear();
			m_playerCmd.Answered(cmd);
			cmd.SelectCards(cardIds);
		}

		/// <summary>
		/// The selecter is active exactly while a command is pending.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return HasPendingCmd;
			}
		}
	}
}
