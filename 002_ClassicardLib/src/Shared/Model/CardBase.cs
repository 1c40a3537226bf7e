/*
 * Card state shared by server and client. It holds the printed suit and type, rule-based copies
 * that game rules may change, and runtime flags. SetToDefaults clears the runtime state and copies
 * the printed suit and type back into the rule-based ones, leaving rule-based value and points
 * untouched. Serialize and Deserialize move eleven fields in a fixed order for shadow replication.
 * Tag and the shadow tag are never written, so they stay local to each side.
 */
using System;
using Libs.Net.Shadow;
using Libs.Net.Concepts.Shared;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model
{
	public class CardBase : ICard, IGameState
	{
		//
		// Server-owned, readonly
		//
		CardSuite m_suite;						//constructor
		/// <summary>
		/// The type is stored as an int. TypeId casts it back to CardTypeId.
		/// </summary>
		int m_typeId = (int)CardTypeId.Undefined;							//constructor

		// Rule-based modifications...
		CardSuite m_ruleBasedSuite;
		/// <summary>
		/// SetToDefaults restores the rule-based suit and type, while value and points are zeroed
		/// only by the constructors.
		/// </summary>
		int m_ruleBasedTypeId = (int)CardTypeId.Undefined;					
		int m_ruleBasedValue;
		int m_ruleBasedPoints;

		//
		// Runtime data
		//
		Int32 m_id;												//constructor
		protected Int32 m_groupIdx;											//SetToDefaults()
		protected IPlayer m_lastPlayer;										//SetToDefaults()
		protected bool m_bCanBeSelected;									//SetToDefaults(), OnNotify<FChangeableFlag>

		protected bool m_bShow;												//SetToDefaults(), OnNotify<ShowHideCmmand>

		// For server, it contains the user-defined index in the game layout. (null == not set)
		// -------------------------------
		Object m_tag;

        // @Shadow
        public CardBase(ShadowConstructorOnly v )
        {
        }

		//---------------------------------------------

		// id == internal card id
		public CardBase(Int32 id, CardSuite suite, Int32 typeId)
		{
			m_id = id;
			m_suite = suite;
			m_typeId = typeId;
			
			m_ruleBasedValue = 0;
			m_ruleBasedPoints = 0;

			// This call is virtual, so a derived override such as Card's runs here before the
			// derived constructor body.
			SetToDefaults();
		}

        /// <summary>
        /// Same as the int overload, but the type arrives as a CardTypeId and is stored as its int
        /// value.
        /// </summary>
        public CardBase(Int32 id, CardSuite suite, CardTypeId typeId)
        {
            m_id = id;
            m_suite = suite;
            m_typeId = (int) typeId;

            m_ruleBasedValue = 0;
            m_ruleBasedPoints = 0;

            SetToDefaults();
        }


        public virtual void SetToDefaults()
        {
            m_groupIdx = 0;
            m_lastPlayer = null;
            m_bCanBeSelected = false;
            m_bShow = false;

            // A suit or type that a rule changed returns to the printed one here.
            m_ruleBasedSuite = m_suite;
            m_ruleBasedTypeId = m_typeId;
        }

		//---------------------------------------------

		public CardSuite Suite { get { return m_suite; } }
		public Int32 Type { get { return m_typeId; } }  //1~14
        public CardTypeId TypeId { get { return (CardTypeId) m_typeId; } }  //1~14

		// Rule-based modifications...
		// --------------------
		public CardSuite RuleBasedSuite { get { return m_ruleBasedSuite; } set { m_ruleBasedSuite = value; } }
		public Int32 RuleBasedType { get { return m_ruleBasedTypeId; } set { m_ruleBasedTypeId = value; } }
		/// <summary>
		/// RuleBasedType and RuleBasedTypeId read and write the same field.
		/// </summary>
		public CardTypeId RuleBasedTypeId { get { return (CardTypeId)m_ruleBasedTypeId; } set { m_ruleBasedTypeId = (int)value; } }
		public Int32 RuleBasedValue { get { return m_ruleBasedValue; } set { m_ruleBasedValue = value; } }
		public Int32 RuleBasedPoints { get { return m_ruleBasedPoints; } set { m_ruleBasedPoints = value; } }

		//---------------------------------------------

		//
		// ICard
		//
		public Int32 Id { get { return m_id; } }
		public Int32 GroupIdx { get { return m_groupIdx; } }
		public bool CanBeSelected { get { return m_bCanBeSelected; } }
		public IPlayer LastPlayer { get { return m_lastPlayer; } }

		//-----------------

		public bool Show { get { return m_bShow; } }

		//-----------------

		public Object Tag { get { return m_tag; } set { m_tag = value; } }

		//IShadowable
		ShadowTag m_shadowTag;
		public ShadowTag SYS_Tag { get { return m_shadowTag; } set { m_shadowTag = value; } }

		/// <summary>
		/// bIsClassFieldScan is not read here, so the same fields are written either way.
		/// </summary>
		public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
		{
			// Deserialize reads the fields back in this order.
			writer.Write(m_suite);
			writer.Write(m_typeId);
			writer.Write(m_ruleBasedSuite);
			writer.Write(m_ruleBasedTypeId);
			writer.Write(m_ruleBasedValue);
			writer.Write(m_ruleBasedPoints);
			writer.Write(m_id);
			writer.Write(m_groupIdx);
			writer.Write(m_lastPlayer);
			writer.Write(m_bCanBeSelected);
			writer.Write(m_bShow);
		}

		public void Deserialize(IShadowReader reader)
		{
			// Every field is overwritten, including the printed suit, type and id. This is how a
			// shadow-built card gets its identity.
			reader.Read(out m_suite);
			reader.Read(out m_typeId);
			reader.Read(out m_ruleBasedSuite);
			reader.Read(out m_ruleBasedTypeId);
			reader.Read(out m_ruleBasedValue);
			reader.Read(out m_ruleBasedPoints);
			reader.Read(out m_id);
			reader.Read(out m_groupIdx);
			reader.Read(out m_lastPlayer);
			reader.Read(out m_bCanBeSelected);
			reader.Read(out m_bShow);
		}

		//IGameState
		public void DeserializationComplete()
		{
		}
	}
}
