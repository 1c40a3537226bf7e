namespace ClassicardLib.Shared.Model
{
    using Facade.Model;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using Libs.Util.Container;

    /// <summary>
    /// Defines the lobby game state object.  Contains data members and 
    /// commands used for managing the lobby.
    /// </summary>
    /// <remarks>
    /// Must not contain code that is either client, or server only.
    /// </remarks>
    public abstract class GameLobbyBase : IGameLobby, IShadowable, IGameState
    {
        /// <summary>
        /// Written by Serialize so the lobby always puts at least one byte on the wire.
        /// </summary>
        byte m_dummy;
        #region Constructors

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        public GameLobbyBase(ShadowConstructorOnly v)
        {
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GameLobbyBase()
        {
            // Only the default constructor resets state; the deserialization constructor leaves it
            // to the stream.
            SetToDefaults();
        }
        #endregion

        public virtual void SetToDefaults()
        {
        }

        #region Commands

        /// <include file='IGameLobby.xdoc' path='IGameLobby/SelectSeatByConnId/*'/>
        public abstract void SelectSeat(
            byte fromConnId,
            int toPlayerIdx
            );

        /// <include file='IGameLobby.xdoc' path='IGameLobby/KickPlayer/*'/>
        public abstract void KickPlayer(
            byte kickPlayerConnId
            );

        /// <summary>
        /// Starts the match from the lobby; after a match, plays another or goes back to the lobby.
        /// </summary>
        public abstract void StartGame();
        public abstract void ContinueGame();
        public abstract void ContinueToLobby();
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
            // Writes only the dummy byte; the lobby has no other shared fields.
            writer.Write(m_dummy);
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Deserialize/*'/>
        public void Deserialize(IShadowReader reader)
        {
            reader.Read(out m_dummy);
        }

        #endregion

        #region IDeserializationTrigger Members

        /// <include file='IDeserializationTrigger.xdoc' path='IDeserializationTrigger/DeserializationComplete/*'/>
        public void DeserializationComplete() { }

        #endregion
    }
}
