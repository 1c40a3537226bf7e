using System;
using System.Collections.Generic;

using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;
using Libs.Net.Concepts.Facade;


/*
 * CardList class
 *
 * Player-related cards
 */
namespace ClassicardLib.Shared.Model
{
	/// <summary>
	/// This is the list of cards a player holds. It can be split into m_groupCount groups.
	/// </summary>
	public class CardListBase : ICardList, IGameState
	{
		/// <summary>
		/// The upper bound on the list size. The original note says real games use at most 104
		/// cards.
		/// </summary>
		const Int32 MAX_CARDS = 128;	//실제 게임에서는 최대 104장까지만 사용된다.
		protected DynamicArrayEx<ICard> m_cards = null;
		/// <summary>
		/// This is the number of groups m_cards is split into.
		/// </summary>
		protected Int32 m_groupCount = 0;					//m_cards를 몇 개로 나누었는지 개수
		//---------------------------------------------

		/// <summary>
		/// Builds the empty list that replication fills.
		/// </summary>
		public CardListBase(ShadowConstructorOnly v)
		{
			m_cards = new DynamicArrayEx<ICard>(MAX_CARDS);
		}

		public CardListBase()
		{
			m_cards = new DynamicArrayEx<ICard>(MAX_CARDS);
			SetToDefaults();
		}

		/// <summary>
		/// Empties the list and its groups; the cards themselves are not reset.
		/// </summary>
		public virtual void SetToDefaults()
		{
			m_cards.Clear();
			m_groupCount = 0;
		}

		public Int32 Count { get { return m_cards.Count; } }

		public Int32 Capacity { get { return m_cards.Capacity; } }

		public void Clear()
		{
			m_cards.Clear();
		}

		public void Add(ICard card)
		{
			m_cards.Add(card);
		}

		/// <summary>
		/// An index outside 0..Count is ignored, as DynamicArray.Insert does.
		/// </summary>
		public void Insert(Int32 index, ICard card)
		{
			m_cards.Insert(index, card);
		}

		public void Remove(ICard card)
		{
			m_cards.Remove(card);
		}

		public void Sort(IComparer<ICard> comparer)
		{
			m_cards.Sort(comparer);
		}

		/// <summary>
		/// Listeners are told before the list changes (see DynamicArray).
		/// </summary>
		public void AddEventListener(DynamicArrayOnChangeBegin onChange)
		{
			m_cards.AddEventListener(onChange);
		}

		public void RemoveEventListener(DynamicArrayOnChangeBegin onChange)
		{
			m_cards.RemoveEventListener(onChange);
		}

		public Int32 GroupCountEx
		{
			get
			{
				return m_groupCount;
			}
			set
			{
				m_groupCount = value;
			}
		}

		//ICardList, Listen to FCard events.
		public ICard this[Int32 index] { get { return m_cards[index]; } set { m_cards[index] = value; } }

		public Int32 GroupCount { get { return m_groupCount; } }

		//IShadowable
		ShadowTag m_shadowTag;
		public ShadowTag SYS_Tag { get { return m_shadowTag; } set { m_shadowTag = value; } }

		public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
		{
			writer.Write(m_groupCount);
			m_cards.Serialize(writer);
		}

		public void Deserialize(IShadowReader reader)
		{
			reader.Read(out m_groupCount);
			m_cards.Deserialize(reader);
		}

		//IGameState
		public void DeserializationComplete()
		{
		}
	}
}
