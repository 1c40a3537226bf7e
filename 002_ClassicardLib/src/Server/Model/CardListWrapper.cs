using Libs.Util.Container;
using Libs.Net.Concepts.Shared;

using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model.Concepts;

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

		#endregion


		#region Public Members

		#region IConstArray
		public int Count
		{
			get { return m_cardList.Count; }
		}
		#endregion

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
	}
}
