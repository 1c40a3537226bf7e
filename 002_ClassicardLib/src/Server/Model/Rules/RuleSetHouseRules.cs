using System.Collections.Generic;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using S = ClassicardLib.Shared;
using B = ClassicardLib.Server.Model;
using F = ClassicardLib.Facade;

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

      /// <summary>
      /// The config maps each rule id to the content id of its choice in this variant.
      /// </summary>
      public VariantRec( int variantId, string strName, string strDesc, Dictionary<int, int> variantConfig )
      {
        m_variantId = variantId;
        m_strName = strName;
        m_strDesc = strDesc;
        m_variantConfig = variantConfig;
      }

      /// <returns>The content id the rule has in this variant, or -1 for a rule it does not
      /// know.</returns>
      public int GetChoice( int ruleId )
      {
        int contentId;
        return m_variantConfig.TryGetValue( ruleId, out contentId ) ? contentId : -1;
      }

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

    protected RuleSetHouseRules()
    {
      m_houseRules = new List<Record>();
      m_variants = new List<VariantRec>();
      m_dict = new Dictionary<int, Record>();
    }

    /// <summary>
    /// Adds a rule with no parent; returns its index.
    /// </summary>
    protected int Add( IRuleSetHouseRuleEx rule )
    {
      return Add( -1, rule );
    }

    /// <summary>
    /// Adds a rule below the rule at index parent (-1 for none); returns its index.
    /// </summary>
    protected int Add( int parent, IRuleSetHouseRuleEx rule )
    {
      if ( m_bLocked )
      {
        throw new System.InvalidOperationException( "House rules are added before RulesCompleted." );
      }
      Record record = new Record( parent, rule );
      m_houseRules.Add( record );
      m_dict.Add( rule.Id, record );
      return m_houseRules.Count - 1;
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

    /// <summary>
    /// Adds a named variant: every rule at its default choice, except the rules that config
    /// (rule id to content id; null for none) sets. Returns the variant's index, which is its Id.
    /// </summary>
    protected int VariantCreate( string strName, Dictionary<int, int> config )
    {
      return VariantCreate( strName, null, config );
    }

    protected int VariantCreate( string strName, string strDesc, Dictionary<int, int> config )
    {
      if ( m_bVariantsLocked )
      {
        throw new System.InvalidOperationException( "Variants are created before VariantsCompleted." );
      }
      // No variant has been applied yet, so each rule still holds its default choice.
      Dictionary<int, int> choices = new Dictionary<int, int>();
      foreach ( Record record in m_houseRules )
      {
        choices[record.Rule.Id] = record.Rule.Value.ContentId;
      }
      if ( config != null )
      {
        foreach ( KeyValuePair<int, int> pair in config )
        {
          choices[pair.Key] = pair.Value;
        }
      }
      m_variants.Add( new VariantRec( m_variants.Count, strName, strDesc, choices ) );
      return m_variants.Count - 1;
    }

    /// <summary>
    /// Makes the variant at idx active and sets every rule to its choice there; the custom
    /// variant keeps the rules as they are.
    /// </summary>
    protected void VariantSet( int idx )
    {
      m_activeVariantIdx = idx;
      if ( VariantIsCustom )
      {
        return;
      }
      foreach ( Record record in m_houseRules )
      {
        record.Rule.SetChoice( m_variants[idx].GetChoice( record.Rule.Id ) );
      }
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

    #region IRuleSetHouseRules Members

    public int VariantCount
    {
      get { return m_variants.Count; }
    }

    public IRuleSetHouseRulesVariant Variant
    {
      get { return m_variants[m_activeVariantIdx]; }
    }

    public void VariantSet( IRuleSetHouseRulesVariant variant )
    {
      VariantSet( variant.Id );
    }

    /// <summary>
    /// Wraps from the last variant (Custom) to the first.
    /// </summary>
    public void VariantNext()
    {
      VariantSet( ( m_activeVariantIdx + 1 ) % m_variants.Count );
    }

    public void VariantPrevious()
    {
      VariantSet( ( m_activeVariantIdx + m_variants.Count - 1 ) % m_variants.Count );
    }

    public string VariantGetName( int id )
    {
      return m_variants[id].Name;
    }

    public int Count
    {
      get { return m_houseRules.Count; }
    }

    public IRuleSetHouseRule this[int index]
    {
      get { return m_houseRules[index].Rule; }
    }

    public IRuleSetHouseRule Get( int id )
    {
      return m_dict[id].Rule;
    }

    /// <returns>The id of the rule's parent, or -1 for a top-level rule.</returns>
    public int GetParentId( int id )
    {
      int parent = m_dict[id].Parent;
      return parent < 0 ? -1 : m_houseRules[parent].Rule.Id;
    }

    /// <summary>
    /// Changing a rule by hand makes the custom variant active.
    /// </summary>
    public void NextChoice( IRuleSetHouseRule rule )
    {
      m_dict[rule.Id].Rule.NextChoice();
      m_activeVariantIdx = m_customVariantIdx;
    }

    public void PreviousChoice( IRuleSetHouseRule rule )
    {
      m_dict[rule.Id].Rule.PreviousChoice();
      m_activeVariantIdx = m_customVariantIdx;
    }

    #endregion

    #region IRuleSetActiveHouseRules Members

    public int RuleCount
    {
      get { return m_houseRules.Count; }
    }

    public int RuleIdAt( int idx )
    {
      return m_houseRules[idx].Rule.Id;
    }

    /// <returns>The content id of the rule's current choice.</returns>
    public int RuleGet( int propertyId )
    {
      return m_dict[propertyId].Rule.Value.ContentId;
    }

    /// <summary>
    /// The default is handed back for a rule id this rule set does not have.
    /// </summary>
    public int RuleGet( int propertyId, int defaultValue )
    {
      Record record;
      return m_dict.TryGetValue( propertyId, out record ) ? record.Rule.Value.ContentId : defaultValue;
    }

    public int RuleGetAssociatedValue( int propertyId )
    {
      return m_dict[propertyId].Rule.Value.AssociatedValue;
    }

    public object RuleGetTag( int propertyId )
    {
      return m_dict[propertyId].Rule.Value.Tag;
    }

    #endregion
  }
}
