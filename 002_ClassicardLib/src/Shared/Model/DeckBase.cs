namespace ClassicardLib.Shared.Model
{
    using ev = ClassicardLib.Facade.Model;
    using Facade.Model;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;

    /// <summary>
    /// Defines the client/server playing Deck field in <see cref="GameWorldBase"/>
    /// </summary>
    /// <remarks>
    /// Must not contain code that is either client, or server only
    /// </remarks>
    public class DeckBase : IDeck, IShadowable, IGameState
    {
        /// <summary>
        /// Starts as DontCare and goes back to that in SetToDefaults.
        /// </summary>
        protected PreferedLocation m_preferedLocation;

        protected CardListBase m_cards = new CardListBase();

        /// <summary>
        /// Cards from possibly multiple decks, accounting for burn cards
        /// </summary>
        /// <remarks>
        /// Set on client based on what the server sends (see <c>SrShadowCardList_Cards</c>)
        /// </remarks>
        protected CardListBase m_allCards = new CardListBase();

        /// <summary>
        /// Deserialization Constructor
        /// </summary>
        public DeckBase(ShadowConstructorOnly v)
        {
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public DeckBase()
        {
            // Only the default constructor resets the lists; the deserialization constructor
            // leaves state to the incoming data.
            SetToDefaults();
        }

        /// <summary>
        /// Clears both card lists and the location preference; subclasses that override this should
        /// call the base.
        /// </summary>
        public virtual void SetToDefaults()
        {
            m_cards.SetToDefaults();
            m_allCards.SetToDefaults();
            m_preferedLocation = PreferedLocation.DontCare;
        }

        /// <summary>
        /// Any exception thrown by a handler is swallowed, so a failing listener cannot break the
        /// shuffle that raised the event.
        /// </summary>
        protected void SendOnShuffle()
        {
            try
            {
                if (OnShuffle != null)
                {
                    OnShuffle(this);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// As with shuffle, handler exceptions are swallowed so dealing carries on whatever the
        /// listener does.
        /// </summary>
        protected void SendOnDeal()
        {
            try
            {
                if (OnDeal != null)
                {
                    OnDeal(this);
                }
            }
            catch (System.Exception)
            {
            }
        }

        #region IHandshakeDeck Members

        /// <include file='IDeck.xdoc' path='IDeck/Cards/*'/>
        public ICardList Cards { get { return m_cards; } }

        /// <summary>
        /// Deck Cards, giving to multiple decks used, accounting for burn cards.
        /// </summary>
        /// <remarks>
        /// 1) Set on Server as discovered
        /// 2) Sent to client, in <c>SrShadowCardList_Cards</c>
        /// 3) Set on client in <c>ClShadowCardList_Cards</c>
        /// </remarks>
        public ICardList AllCards { get { return m_allCards; } }

        /// <include file='IDeck.xdoc' path='IDeck/PreferedLocation/*'/>
        public PreferedLocation PreferedLocation { get { return m_preferedLocation; } }

        /// <include file='IDeck.xdoc' path='IDeck/OnShuffle/*'/>
        public event DOnShuffle OnShuffle;
        /// <include file='IDeck.xdoc' path='IDeck/OnDeal/*'/>
        public event DOnDeal OnDeal;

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
            writer.Write(m_preferedLocation);
            writer.Write(m_cards);
            writer.Write(m_allCards);
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Deserialize/*'/>
        public void Deserialize(IShadowReader reader)
        {
            reader.Read(out m_preferedLocation);
            reader.Read(out m_cards);
            reader.Read(out m_allCards);
        }

        #endregion

        #region IDeserializationTrigger Members

        /// <include file='IDeserializationTrigger.xdoc' path='IDeserializationTrigger/DeserializationComplete/*'/>
        public void DeserializationComplete() { }

        #endregion
    }
}
