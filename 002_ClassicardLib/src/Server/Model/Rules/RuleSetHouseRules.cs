using System.Collections.Generic;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using S = ClassicardLib.Shared;
using E = BeltaRo.Extensions;
using B = ClassicardLib.Server.Model;
using F = ClassicardLib.Facade;
using Util = BeltaRo.Util;

namespace ClassicardLib.Server.Model.Rules
{
  public abstract partial class RuleSetHouseRules : IRuleSetHouseRules, IRuleSetActiveHouseRules
  {
    /// <summary>
    /// Parent is the index of the parent rule, or -1 for a top-level rule.
    /// </summary>
    private class Record
    {
      public int Parent;
      public IRuleSetHouseRuleEx Rule;

      public Record( int parent, IRuleSetHouseRuleEx rule )
      {
        Parent = parent;
        Rule = rule;
      }
    }

    private class VariantRec : IRuleSetHouseRulesVariant
    {
      private int m_variantId;
      private string m_strName;
      private string m_strDesc;
      private Dictionary<int, int> m_variantConfig;

      public string Name { get { return m_strName; } }
      public string Desc { get { return m_strDesc; } }

      public int Id
      {
        get { return m_variantId; }
        set { m_variantId = value; }
      }
    }

    private List<Record> m_houseRules;
    private List<VariantRec> m_variants;
    private Dictionary<int, Record> m_dict;
    private bool m_bLocked;
    private bool m_bVariantsLocked;

    private int m_activeVariantIdx;
    private int m_customVariantIdx;

    /// <summary>
    /// Adds a rule with no parent; returns its index.
    /// </summary>
    protected int Add( IRuleSetHouseRuleEx rule )
    {
      return Add( -1, rule );
    }

    /// <summary>
    /// After this call the rule list is locked.
    /// </summary>
    protected void RulesCompleted()
    {
      m_bLocked = true;
    }

    /// <summary>
    /// The custom variant is always created last, after all fixed variants, and the list is then
    /// locked, so its index is the last one.
    /// </summary>
    protected void VariantsCompleted()
    {
      m_customVariantIdx = VariantCreate( Strings.TEXT_HR_VARIANT_CUSTOM, null );
      m_bVariantsLocked = true;

      // Variant 0 becomes active, so the first registered variant acts as the default.
      VariantSetDefault();
    }

    public bool IsNullObject
    {
      get { return false; }
    }

    public int VariantId
    {
      get { return Variant.Id; }
    }

    public void VariantSetDefault()
    {
      VariantSet( 0 );
    }

    /// <summary>
    /// True only while the custom variant added in VariantsCompleted is active.
    /// </summary>
    public bool VariantIsCustom
    {
      get { return m_activeVariantIdx == m_customVariantIdx; }
    }
  }
}
