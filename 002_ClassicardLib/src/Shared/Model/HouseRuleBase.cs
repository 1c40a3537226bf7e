/*
 * House rule state made of a fixed id and a chosen value id. Only those two fields are replicated,
 * while Tag stays local.
 */
using System;
using ClassicardLib.Facade.Model;
using Libs.Net.Shadow;
using Libs.Net.Concepts.Shared;


namespace ClassicardLib.Shared.Model
{
	public class HouseRuleBase : IHouseRule, IShadowable, IGameState
	{
		int m_id = 0;						//fixed
		int m_valueId = 0;					//variable
		object m_tag = null;

		public HouseRuleBase(ShadowConstructorOnly v)
		{
		}

		public HouseRuleBase(Int32 id, Int32 variantId)
		{
			// SetToDefaults runs before the fields are assigned, so any override sees id and value
			// id still at 0.
			SetToDefaults();
			m_id = id;
			m_valueId = variantId;
		}

		/// <summary>
		/// The base version is empty, so calls to it only do something through an override.
		/// </summary>
		public virtual void SetToDefaults()
        {

        }

		//---------------------------------------------		

		public Int32 Id
		{
			get
			{
				return m_id;
			}
		}

		public Int32 ValueId
		{
			get
			{
				return m_valueId;
			}
		}

		public object Tag { get { return m_tag; } set { m_tag = value; } }

		//---------------------------------------------

		//IShadowable
		ShadowTag m_shadowTag;
		public ShadowTag SYS_Tag { get { return m_shadowTag; } set { m_shadowTag = value; } }
		
		public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
		{
			writer.Write(m_id);
			writer.Write(m_valueId);
		}

		public void Deserialize(IShadowReader reader)
		{
			reader.Read(out m_id);
			reader.Read(out m_valueId);
		}

		//IGameState
		public void DeserializationComplete()
		{
		}
	}
}
