/*
 * Server-side card that adds a virtual group index to CardBase, along with setters for group and
 * last player. Its Ex properties read and write CardBase's rule-based suit, type, value, points
 * and display flags directly.
 */
using System;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
	// The server-side, mutable implementation of FCard.
	public class Card : CardBase, ICardEx
	{
		// Special...
		Int32 m_virtualGroupIdx = 0;	//used for sorting, SetToDefaults()

        public Int32 VirtualGroupIdx { get { return m_virtualGroupIdx; } }

		//---------------------

		public Card(Int32 id, CardSuite suite, Int32 typeId) : base(id, suite, typeId)
		{
            // CardBase's constructor has already run this override, because virtual calls in a
            // base constructor dispatch to the derived class. This call resets everything again.
            SetToDefaults();
		}

        public Card(Int32 id, CardSuite suite, CardTypeId typeId)
            : base(id, suite, typeId)
		{
            SetToDefaults();
		}

        public override void SetToDefaults()
        {
            base.SetToDefaults();
            m_virtualGroupIdx = 0;
        }

        public void SetLastPlayer(IPlayerEx player)
        {
            m_lastPlayer = player;
        }

		/// <summary>
		/// Both indexes are set together. SetVirtualGroupIdx changes only the virtual index.
		/// </summary>
		public void SetGroupIdx(Int32 groupIdx, Int32 virtualGroupIdx)
		{
			m_groupIdx = groupIdx;
			m_virtualGroupIdx = virtualGroupIdx;		//(golf) sorting and scoring
		}

		public void SetVirtualGroupIdx(Int32 virtualGroupIdx)
		{
			m_virtualGroupIdx = virtualGroupIdx;
		}

        /// <summary>
        /// A null last player comes back as null. A non-null one that is not an IPlayerEx throws
        /// InvalidCastException.
        /// </summary>
        public IPlayerEx LastPlayerEx { get { return (IPlayerEx)m_lastPlayer; } }

        //
        // ICardEx
        //

        public CardSuite RuleBasedSuiteEx { get { return RuleBasedSuite; } set { RuleBasedSuite = value; } }
        public Int32 RuleBasedTypeEx { get { return RuleBasedType; } set { RuleBasedType = value; } }
        public CardTypeId RuleBasedTypeIdEx { get { return RuleBasedTypeId; } set { RuleBasedTypeId = value; } }
        public Int32 RuleBasedValueEx { get { return RuleBasedValue; } set { RuleBasedValue = value; } }
        public Int32 RuleBasedPointsEx { get { return RuleBasedPoints; } set { RuleBasedPoints = value; } }
        public bool CanBeSelectedEx { get { return m_bCanBeSelected; } set { m_bCanBeSelected = value; } }
        public bool ShowEx { get { return m_bShow; } set { m_bShow = value; } }
    }
}
