using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;
using BeltaRo.Render;
using BeltaRo.Transition;
using Libs.UI.Legacy.Render;
using Libs.Render;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Libs.Util.Rumble;
using Libs.Render.Particles;
using ClassicardLib.Client.Persistence;
using Microsoft.Xna.Framework.Media;

namespace ClassicardLib.Client.View.Game
{
    internal partial class PlayerScoreHUD : ITransitionState, IPlayerScoreHudInfo
    {
        /// <summary>
        /// HUD frame for one player that shows the gamertag, name and points, and animates them
        /// through a set of transition states.
        /// </summary>
        private const int BORDER_X = 14;
        private const int BORDER_Y = 6;
        private const int TRANSITION_STEPS = 30;
        public const int GAMERTAG_WIDTH = 64;
        public const int GAMERTAG_HEIGHT = 64;
        /// <summary>
        /// With a height of zero the text field takes up no vertical room.
        /// </summary>
        public const int TEXTFIELD_HEIGHT = 0;
        private const int SHOW_BID_TICKS = 0;

        private int m_textFieldWidth;
        private IGameTextureManager m_texMgr;
        private IPlayer m_player;
        private TransitionState m_transition;
        private TransitionState m_transitionStateGamerTagFrame;
        private TransitionState m_transitionStateGamerTag;
        private TransitionState m_transitionStateGamerTagTalking;
        private TransitionState m_transitionStateGamerTagMuted;
        private TransitionState m_transitionStateGamerTagUnknown;
        private TransitionValue m_transitionStateTextAngleName;
        private TransitionValue m_transitionStateTextAnglePoints;
        private TransitionValue m_transitionStateTextDistanceName;
        private TransitionValue m_transitionStateTextDistancePoints;
        private TransitionVector3 m_transitionStatePosMod;
        private TransitionVector4 m_transitionColorBid;
        private int m_playerPrimaryPoints;
        private int m_playerSecondaryPoints;
        private bool m_bIsAFK;
        private string m_strPlayerName;
        private string m_strPlayerPoints;
        private bool m_bShowPrimaryScoreOnly;
        private int m_defaultGamerTagIdx;
        private Vector2 m_gamerTagLocation;
        private FieldLocation m_textLocation;
        private bool m_bTextFieldInternalAlignemntDecoupled;
        private IGame m_game;
        private NameMgr m_nameMgr;
        private int m_bidChangeId;
        private TransitionValue m_frameAlpha;
        private ParticleSystemManager m_particleMgrLow;
        private IParticleSystem m_psActivePlayer;
        private IGameOptions m_gameOptions;
	    private int m_showBidTicks;
	    private bool m_bIsBlindBid;
	    private bool m_bIsActualBlindBid;
        private TextWrapRect m_textRectName;
        private TextWrapRect m_textRectPoints;
        private BlackMenu m_menu;

        /// <summary>
        /// Draws the player's gamertag picture with its frame; written with the HUD's layout.
        /// </summary>
        partial void DrawGamerTag();

        public float FrameAlpha
        {
            get { return m_frameAlpha.Value; }
            set { m_frameAlpha.Value = value; }
        }

        public enum FieldLocation
        {
            Left,
            Right,
            Above,
            Below
        }

        public void ShowPrimaryScoreOnly(bool bEnabled)
        {
            m_bShowPrimaryScoreOnly = bEnabled;
        }

        /// <summary>
        /// Every sub-transition gets the same step count so the name, points, tags and colours all
        /// finish together; a new transition field has to be added here too.
        /// </summary>
        public void SetTransitionSteps(int steps)
        {
            m_transition.SetTransitionSteps(steps);
            m_transitionStateGamerTagFrame.SetTransitionSteps(steps);
            m_transitionStateGamerTag.SetTransitionSteps(steps);
            m_transitionStateGamerTagTalking.SetTransitionSteps(steps);
            m_transitionStateGamerTagMuted.SetTransitionSteps(steps);
            m_transitionStateGamerTagUnknown.SetTransitionSteps(steps);
            m_transitionStateTextAngleName.SetTransitionSteps(steps);
            m_transitionStateTextAnglePoints.SetTransitionSteps(steps);
            m_transitionStateTextDistanceName.SetTransitionSteps(steps);
            m_transitionStateTextDistancePoints.SetTransitionSteps(steps);
            m_transitionStatePosMod.SetTransitionSteps(steps);
            m_transitionColorBid.SetTransitionSteps(steps);
            m_textRectName.SetTransitionSteps(steps);
            m_textRectPoints.SetTransitionSteps(steps);
        }

        /// <summary>
        /// Advances every transition of the HUD by one step, the same ones SetTransitionSteps
        /// sets.
        /// </summary>
        public void Update()
        {
            m_transition.Update();
            m_transitionStateGamerTagFrame.Update();
            m_transitionStateGamerTag.Update();
            m_transitionStateGamerTagTalking.Update();
            m_transitionStateGamerTagMuted.Update();
            m_transitionStateGamerTagUnknown.Update();
            m_transitionStateTextAngleName.Update();
            m_transitionStateTextAnglePoints.Update();
            m_transitionStateTextDistanceName.Update();
            m_transitionStateTextDistancePoints.Update();
            m_transitionStatePosMod.Update();
            m_transitionColorBid.Update();
            m_textRectName.Update();
            m_textRectPoints.Update();
        }

        public IPlayer Player => m_player;

        public Vector4 TextNameColor
        {
            get { return m_textRectName.Color; }
            set { m_textRectName.Color = value; }
        }

        public Vector4 TextPointsColor
        {
            get { return m_textRectPoints.Color; }
            set { m_textRectPoints.Color = value; }
        }

        private bool IsLocal { get; }

        public int TextFieldWidth
        {
            get { return m_textFieldWidth; }
            set { m_textFieldWidth = value; }
        }

        public FieldLocation TextFieldLocation => m_textLocation;

        public bool TextFieldInternalAlignemntDecoupled
        {
            get { return m_bTextFieldInternalAlignemntDecoupled; }
            set { m_bTextFieldInternalAlignemntDecoupled = value; }
        }

        /// <summary>
        /// Draws the menu first and the gamertag over it.
        /// </summary>
        public void Draw()
        {
            m_menu.Draw();
            DrawGamerTag();
        }

        /// <summary>
        /// The owner, colour and transform properties all pass through to the main transition only,
        /// not to the sub-transitions.
        /// </summary>
        public TransitionOwner OwnerId
        {
            get { return m_transition.OwnerId; }
            set { m_transition.OwnerId = value; }
        }

        public int OwnerValue
        {
            get { return m_transition.OwnerValue; }
            set { m_transition.OwnerValue = value; }
        }

        public Vector4 Color
        {
            get { return m_transition.Color; }
            set { m_transition.Color = value; }
        }

        public Vector4 ColorOverlay
        {
            get { return m_transition.ColorOverlay; }
            set { m_transition.ColorOverlay = value; }
        }
        
        public Vector3 Angle
        {
            get { return m_transition.Angle; }
            set { m_transition.Angle = value; }
        }

        public Vector3 Position
        {
            get { return m_transition.Position; }
            set { m_transition.Position = value; }
        }

        public Vector3 Scale
        {
            get { return m_transition.Scale; }
            set { m_transition.Scale = value; }
        }
    }
}
