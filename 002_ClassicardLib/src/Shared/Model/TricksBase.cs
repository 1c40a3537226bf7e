namespace ClassicardLib.Shared.Model
{
    using Facade.Model;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using Libs.Util.Container;

    /// <summary>
    /// Defines the client/server shared state of the Tricks field.
    /// </summary>
    /// <remarks>
    /// Must not contain code that is either client, or server only
    /// </remarks>
    public class TricksBase : ITricks, IShadowable, IGameState
    {
        #region Constructors

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        public TricksBase(ShadowConstructorOnly v)
        {
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public TricksBase()
        {
            SetToDefaults();
        }
        #endregion

        public virtual void SetToDefaults()
        {
            // The null check guards this method when it is called from code that runs while fields
            // may not be set yet.
            if (null != m_cards)
            {
                m_cards.SetToDefaults();
            }
        }

        #region ITricks Members

        /// <include file='ITricks.xdoc' path='ITricks/Cards/*'/>
        protected CardListBase m_cards = new CardListBase();
        /// <summary>
        /// Holds the cards of all tricks, grouped one group per trick.
        /// </summary>
        public ICardList Cards { get { return m_cards; } }

        /// <include file='ITricks.xdoc' path='ITricks/Count/*'/>
        public int Count { get { return m_cards.GroupCount; } }

        #endregion

        #region ITaggable Members

        /// <include file='ITaggable.xdoc' path='ITaggable/Tag/*'/>
        object m_tag;
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region IShadowable Members

        /// <include file='IShadowable.xdoc' path='IShadowable/SYS_Tag/*'/>
        ShadowTag m_shadowTag;
        public ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Serialize/*'/>
        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            writer.Write(m_cards);
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Deserialize/*'/>
        public void Deserialize(IShadowReader reader)
        {
            reader.Read(out m_cards);
        }

        #endregion

        #region IDeserializationTrigger Members

        /// <include file='IDeserializationTrigger.xdoc' path='IDeserializationTrigger/DeserializationComplete/*'/>
        public void DeserializationComplete() { }

        #endregion
    }
}
