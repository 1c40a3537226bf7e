using Libs.Util.Container;
using Libs.Net.Concepts.Shared;

using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
	/// <summary>
	/// Wraps shared card list to add server specific requirements.
	/// </summary>
	public partial class CardListWrapper : ICardListEx
	{
		#region Fields

		// This is the card list we wrap.
		CardListBase m_cardList;

		// This can be used to optionally exclude cards.
		int[] m_groupScratchpad;


		/// <summary>
		/// Number of virtual groups in use.
		/// </summary>
		int m_virtualGroupCount;

		CardShowPolicy m_cardShowPolicy;
		CardGroupPolicy m_cardGroupPolicy;

		#endregion

		#region Constructors

		/// <summary>
		/// Wraps cardList, which stays the replicated list the cards are kept in.
		/// </summary>
		public CardListWrapper(CardListBase cardList)
		{
			m_cardList = cardList;
			m_groupScratchpad = new int[cardList.Capacity];
			SetToDefaults();
		}

		#endregion


		#region Public Members

		#region IConstArray
		public int Count
		{
			get { return m_cardList.Count; }
		}

		public ICardEx this[int index]
		{
			get { return (ICardEx)m_cardList[index]; }
		}
		#endregion

		#region ICardListEx

		public CardShowPolicy CardShowPolicy
		{
			get { return m_cardShowPolicy; }
		}

		public CardGroupPolicy CardGroupPolicy
		{
			get { return m_cardGroupPolicy; }
		}

		/// <summary>
		/// The policy is applied to each card as it comes into the list; with bEnforce also to
		/// the cards already in it.
		/// </summary>
		public void SetCardShowPolicy(CardShowPolicy policy, bool bEnforce)
		{
			m_cardShowPolicy = policy;
			if (bEnforce)
			{
				for (int i = 0; i < m_cardList.Count; i++)
				{
					ApplyShowPolicy(this[i]);
				}
			}
		}

		public void SetCardGroupPolicy(CardGroupPolicy policy)
		{
			m_cardGroupPolicy = policy;
			ReapplyGroupPolicy();
		}

		#endregion

		/// <summary>
		/// Back to face down and one group; the owner of the list empties it and sets its own
		/// policies.
		/// </summary>
		public void SetToDefaults()
		{
			m_cardShowPolicy = CardShowPolicy.Hide;
			m_cardGroupPolicy = CardGroupPolicy.None;
			ReapplyGroupPolicy();
		}

		/// <summary>
		/// Adds the card at the end; with FormOnAdd it forms a new group.
		/// </summary>
		public void Add(ICardEx card)
		{
			AddCard(m_cardList.Count, card, m_cardGroupPolicy == CardGroupPolicy.FormOnAdd ? m_virtualGroupCount : 0);
			ReapplyGroupPolicy();
		}

		/// <summary>
		/// Adds the cards at the end; with FormOnAdd they form one new group.
		/// </summary>
		public void Add(IConstArray<ICardEx> cards)
		{
			int groupIdx = m_cardGroupPolicy == CardGroupPolicy.FormOnAdd ? m_virtualGroupCount : 0;
			for (int i = 0; i < cards.Count; i++)
			{
				AddCard(m_cardList.Count, cards[i], groupIdx);
			}
			ReapplyGroupPolicy();
		}

		/// <summary>
		/// Puts the cards in front of the others, as the pile keeps its newest card first.
		/// </summary>
		public void InsertFirst(IConstArray<ICardEx> cards)
		{
			int groupIdx = m_cardGroupPolicy == CardGroupPolicy.FormOnAdd ? m_virtualGroupCount : 0;
			for (int i = 0; i < cards.Count; i++)
			{
				AddCard(0, cards[i], groupIdx);
			}
			ReapplyGroupPolicy();
		}

		public void Remove(IConstArray<ICardEx> cards)
		{
			for (int i = 0; i < cards.Count; i++)
			{
				m_cardList.Remove(cards[i]);
			}
			ReapplyGroupPolicy();
		}

        public void AddEventListener(DynamicArrayOnChangeBegin onChange)
        {
            m_cardList.AddEventListener(onChange);
        }

        public void RemoveEventListener(DynamicArrayOnChangeBegin onChange)
        {
            m_cardList.RemoveEventListener(onChange);
        }

		public int Capacity
		{
			get { return m_cardList.Capacity; }
		}
		/// <summary>
		/// Groups are reapplied after clearing so group state matches the now empty list.
		/// </summary>
		public void Clear()
		{
			m_cardList.Clear();
			ReapplyGroupPolicy();
		}
		#endregion

		#region Private Members

		void AddCard(int index, ICardEx card, int groupIdx)
		{
			ApplyShowPolicy(card);
			((Card)card).SetGroupIdx(groupIdx, groupIdx);
			m_cardList.Insert(index, card);
		}

		void ApplyShowPolicy(ICardEx card)
		{
			card.ShowEx = m_cardShowPolicy == CardShowPolicy.Show;
		}

		/// <summary>
		/// Numbers the groups that still hold cards 0, 1, 2... in the order they first appear,
		/// so removing a group leaves no gap; without FormOnAdd all cards are in group 0.
		/// </summary>
		void ReapplyGroupPolicy()
		{
			for (int i = 0; i < m_groupScratchpad.Length; i++)
			{
				m_groupScratchpad[i] = -1;
			}

			int groupCount = 0;
			for (int i = 0; i < m_cardList.Count; i++)
			{
				Card card = (Card)m_cardList[i];
				int oldIdx = m_cardGroupPolicy == CardGroupPolicy.FormOnAdd ? card.GroupIdx : 0;
				if (m_groupScratchpad[oldIdx] < 0)
				{
					m_groupScratchpad[oldIdx] = groupCount++;
				}
				card.SetGroupIdx(m_groupScratchpad[oldIdx], m_groupScratchpad[oldIdx]);
			}

			m_virtualGroupCount = groupCount;
			m_cardList.GroupCountEx = groupCount;
		}

		#endregion
	}
}
