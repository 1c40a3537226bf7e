using Libs.Audio;
using Libs.Util;
using Libs.Util.Container;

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
