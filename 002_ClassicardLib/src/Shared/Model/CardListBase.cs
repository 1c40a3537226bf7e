using System;

using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;
using Libs.Net.Concepts.Facade;
using ClassicardLib.Facade.Net;
using ClassicardLib.Facade.Game;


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

		//IGameState
		public void DeserializationComplete()
		{
		}
	}
}
