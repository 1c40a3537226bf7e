/*
 * Draws one player's score panel at a seat: the gamertag picture in a translucent frame, the name
 * with an AFK line, the points and the tricks beside it. Transitions carry position, colour and
 * alpha, and Update steps them once per call. UpdateInfo reads the game to refresh the texts and
 * recomputes every rectangle from the transitioned position. Draw then paints frame, picture,
 * texts and tricks from those stored rectangles. The layout follows a moving position only after
 * UpdateInfo has run.
 */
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
using ClassicardLib.Shared.Model;
using ViewStrings = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Client.View.Game
{
    internal partial class PlayerScoreHUD : ITransitionState, IPlayerScoreHudInfo
    {
        /// <summary>
        /// Horizontal gap in pixels between picture and text field. Half of it pads the frame on
        /// each side.
        /// </summary>
        private const int BORDER_X = 14;
        /// <summary>
        /// Vertical gap between picture and text field. The full value also pads the frame at top
        /// and bottom.
        /// </summary>
        private const int BORDER_Y = 6;
        /// <summary>
        /// Step count given to every transition and to both text rectangles.
        /// </summary>
        private const int TRANSITION_STEPS = 30;
        public const int GAMERTAG_WIDTH = 64;
        public const int GAMERTAG_HEIGHT = 64;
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

        private byte m_connId;
        private SpriteBatch m_spriteBatch;
        private PlayerScoreHudTricks m_tricks;

        /// <summary>
        /// The HUD of player as the connection connId sees it: gamertag picture, name (and AFK),
        /// points, and the bid and tricks beside them. Position is the picture's top left corner
        /// on the screen.
        /// </summary>
        public PlayerScoreHUD(GameBaseServices baseServices, IGame game, IPlayer player, byte connId, NameMgr nameMgr)
        {
            m_texMgr = baseServices.TexMgr;
            m_gameOptions = baseServices.Options;
            m_spriteBatch = baseServices.SpriteBatch;
            m_game = game;
            m_player = player;
            m_connId = connId;
            m_nameMgr = nameMgr;
            // Default text field width in pixels. The TextFieldWidth setter replaces it, and
            // UpdateInfo lays out with the current value.
            m_textFieldWidth = 200;
            // The AI picture comes from the player id. For example, with 8 AI pictures, id 11 gets
            // picture 3, so a seat keeps the same face.
            m_defaultGamerTagIdx = player.Id % m_texMgr.GetAIGamerTags().Length;
            // Empty at the start, so the first UpdateInfo compares against empty text.
            m_strPlayerName = string.Empty;
            m_strPlayerPoints = string.Empty;

            m_transition = new TransitionState(TRANSITION_STEPS);
            m_transitionStateGamerTagFrame = new TransitionState(TRANSITION_STEPS);
            m_transitionStateGamerTag = new TransitionState(TRANSITION_STEPS);
            m_transitionStateGamerTagTalking = new TransitionState(TRANSITION_STEPS);
            m_transitionStateGamerTagMuted = new TransitionState(TRANSITION_STEPS);
            m_transitionStateGamerTagUnknown = new TransitionState(TRANSITION_STEPS);
            m_textRectName = new TextWrapRect(baseServices.Device, m_spriteBatch, m_texMgr.Font, TRANSITION_STEPS);
            m_textRectPoints = new TextWrapRect(baseServices.Device, m_spriteBatch, m_texMgr.FontSmall, TRANSITION_STEPS);
            m_textRectName.ShadowEffect = true;
            m_textRectPoints.ShadowEffect = true;
            m_menu = new BlackMenu(baseServices.Device, m_texMgr.MenuBackground);
            m_tricks = new PlayerScoreHudTricks(baseServices, player);
            // Applies the step count to every transition and to both text rectangles in one place.
            SetTransitionSteps(TRANSITION_STEPS);

            // Opaque white, so picture, name and points draw untinted until a caller changes the
            // colours.
            Color = Vector4.One;
            TextNameColor = Vector4.One;
            TextPointsColor = Vector4.One;
        }

        /// <summary>
        /// The name the HUD shows.
        /// </summary>
        public string PlayerName => m_strPlayerName;

        /// <summary>
        /// Takes name, AFK, points (the rules' primary hints, and the secondary ones in brackets)
        /// and bid from the game, and lays the texts out on the side textLocation of the picture.
        /// </summary>
        public void UpdateInfo(FieldLocation textLocation)
        {
            // Points need RulesBase for the display hints. Under any other rules object the points
            // text stays empty.
            RulesBase rules = m_game.Rules as RulesBase;
            string strName = m_nameMgr.GetName(m_player);
            m_bIsAFK = m_player.IsAFK;
            // The name text is rebuilt when the name changes or when the AFK state no longer
            // matches the shown suffix. A player going AFK gets a second line holding the AFK
            // caption.
            if (strName != m_strPlayerName || m_bIsAFK != m_textRectName.Text.EndsWith(ViewStrings.TEXT_AFK))
            {
                m_strPlayerName = strName;
                m_textRectName.Text = m_bIsAFK ? strName + "\n" + ViewStrings.TEXT_AFK : strName;
            }
            string strPoints = string.Empty;
            if (rules != null)
            {
                // Secondary points go in brackets after the primary ones, for example "120 (3)",
                // unless ShowPrimaryScoreOnly was set. An empty secondary text adds nothing.
                strPoints = PointsText(m_player, rules.DisplayPointsHintsPrimary);
                string strSecondary = PointsText(m_player, rules.DisplayPointsHintsSecondary);
                if (!m_bShowPrimaryScoreOnly && strSecondary.Length > 0)
                {
                    strPoints += " (" + strSecondary + ")";
                }
            }
            // The text rectangle is only reassigned when the points string has changed.
            if (strPoints != m_strPlayerPoints)
            {
                m_strPlayerPoints = strPoints;
                m_textRectPoints.Text = strPoints;
            }

            m_textLocation = textLocation;
            // The position modifier transition is added to the HUD position to give the picture's
            // top left corner.
            Vector3 pos = m_transition.Position + m_transitionStatePosMod.Value;
            m_gamerTagLocation = new Vector2(pos.X, pos.Y);
            // The name field is two lines high, leaving room for the AFK line. The points take one
            // small line, and the frame leaves a second small line under them for the tricks.
            int nameHeight = 2 * m_texMgr.Font.LineSpacing;
            int pointsHeight = m_texMgr.FontSmall.LineSpacing;
            int x = (int)pos.X, y = (int)pos.Y;
            // Places the text field's top left corner beside the picture. At pos (300, 200) with
            // width 200, Left gives x = 300 - 14 - 200 = 86 and Right gives x = 300 + 64 + 14 =
            // 378. Below, and any other value, puts it 64 + 6 under the picture.
            switch (textLocation)
            {
                case FieldLocation.Left: x -= BORDER_X + m_textFieldWidth; break;
                case FieldLocation.Right: x += GAMERTAG_WIDTH + BORDER_X; break;
                case FieldLocation.Above: y -= BORDER_Y + nameHeight + 2 * pointsHeight; break;
                default: y += GAMERTAG_HEIGHT + BORDER_Y; break;
            }
            m_textRectName.Rect = new Rectangle(x, y, m_textFieldWidth, nameHeight);
            m_textRectPoints.Rect = new Rectangle(x, y + nameHeight, m_textFieldWidth, pointsHeight);
            // Text on the left is right-aligned toward the picture unless the alignment is
            // decoupled. Every other side aligns left.
            m_textRectName.Alignment = m_textRectPoints.Alignment =
                textLocation == FieldLocation.Left && !m_bTextFieldInternalAlignemntDecoupled ? TextWrapRect.TextAlignment.Right : TextWrapRect.TextAlignment.Left;

            Viewport viewport = m_spriteBatch.GraphicsDevice.Viewport;
            // The frame is the bounding box of picture and text area, grown by half of BORDER_X at
            // each side and by BORDER_Y at top and bottom.
            int left = System.Math.Min((int)pos.X, x) - BORDER_X / 2, top = System.Math.Min((int)pos.Y, y) - BORDER_Y;
            Rectangle frame = new Rectangle(left, top,
                System.Math.Max((int)pos.X + GAMERTAG_WIDTH, x + m_textFieldWidth) + BORDER_X / 2 - left,
                System.Math.Max((int)pos.Y + GAMERTAG_HEIGHT, y + nameHeight + 2 * pointsHeight) + BORDER_Y - top);
            m_menu.Width = frame.Width;
            m_menu.Height = frame.Height;
            // BlackMenu is placed by its centre, relative to the viewport centre and with y
            // flipped. In an 800x600 viewport, a frame centred at (500, 100) goes to (100, 200).
            m_menu.Position = new Vector3(frame.X + frame.Width / 2 - viewport.Width / 2, viewport.Height / 2 - frame.Y - frame.Height / 2, 0);
            // The frame fades with both the stored frame alpha and the alpha of the HUD's own
            // transition.
            m_menu.Alpha = m_frameAlpha.Value * m_transition.Color.W;

            m_tricks.TextFieldLocation = textLocation;
            // The tricks sit on the line under the points, at the text field's left edge.
            m_tricks.Position = new Vector3(x, y + nameHeight + pointsHeight, 0);
            m_tricks.Alpha = m_transition.Color.W;
            m_tricks.Update(m_textFieldWidth);
        }

        /// <summary>
        /// The points a place of the score display shows (hints): the matches won, the points, the
        /// points of the round and the overtricks (in a team game each member holds the team's, so
        /// TEAM reads them the same), negative with NEGATIVE, separated by " / "; empty for no hints.
        /// </summary>
        internal static string PointsText(IPlayer player, DisplayPointsHints hints)
        {
            string text = string.Empty;
            // The two arrays run in parallel: each display hint flag selects the point type at the
            // same index.
            PointType[] types = { PointType.Match, PointType.Round, PointType.Turn, PointType.Sandbags };
            DisplayPointsHints[] flags = { DisplayPointsHints.WINS, DisplayPointsHints.POINTS, DisplayPointsHints.ROUND, DisplayPointsHints.SANDBAGS };
            for (int i = 0; i < types.Length; i++)
            {
                // Hints that are not set are skipped, so a hint value with none of these four
                // flags gives an empty string.
                if ((hints & flags[i]) == 0)
                {
                    continue;
                }
                int points = player.GetPoints(types[i]);
                // NEGATIVE flips only Round and Turn points. For example, POINTS|ROUND|NEGATIVE
                // with 40 round points and 5 turn points gives "-40 / -5".
                if ((hints & DisplayPointsHints.NEGATIVE) != 0 && (types[i] == PointType.Round || types[i] == PointType.Turn))
                {
                    points = -points;
                }
                text += (text.Length > 0 ? " / " : string.Empty) + points;
            }
            return text;
        }

        /// <summary>
        /// Draws the player's gamertag picture (the AI's picture for an AI seat, the unknown one
        /// for a gamer) in its frame.
        /// </summary>
        void DrawGamerTag()
        {
            Color color = new Color(m_transition.Color);
            // AI seats use their fixed picture from m_defaultGamerTagIdx. Every other player shows
            // the unknown picture.
            Texture2D tex = m_player.IsAIControlled ? m_texMgr.GetAIGamerTags()[m_defaultGamerTagIdx] : m_texMgr.GamerTagUnknown;
            Rectangle rect = new Rectangle((int)m_gamerTagLocation.X, (int)m_gamerTagLocation.Y, GAMERTAG_WIDTH, GAMERTAG_HEIGHT);
            // The frame is drawn over the picture in the same batch and with the same tint.
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            m_spriteBatch.Draw(tex, rect, color);
            m_spriteBatch.Draw(m_texMgr.GamerTagFrame, rect, color);
            m_spriteBatch.End();
        }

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
            // Takes effect at the next UpdateInfo, when the points text is rebuilt.
            m_bShowPrimaryScoreOnly = bEnabled;
        }

        /// <summary>
        /// Covers the text rectangles too, so their fades take the same number of Update calls as
        /// the other transitions.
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

        private bool IsLocal { get { return m_player.ConnId == m_connId; } }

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
        /// Draws the menu first and the gamertag over it, then the texts, bid and tricks.
        /// </summary>
        public void Draw()
        {
            m_menu.Draw();
            DrawGamerTag();
            m_textRectName.Draw();
            m_textRectPoints.Draw();
            m_tricks.Draw();
        }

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

        /// <summary>
        /// The main transition's colour. Its W is also the alpha that UpdateInfo hands to the frame
        /// and the tricks.
        /// </summary>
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

        /// <summary>
        /// Setting this moves the main transition. The text and frame layout follows only in the
        /// next UpdateInfo.
        /// </summary>
        public Vector3 Position
        {
            get { return m_transition.Position; }
            set { m_transition.Position = value; }
        }

        /// <summary>
        /// Puts the HUD at once where Position would move it.
        /// </summary>
        public Vector3 ActualPosition
        {
            get { return m_transition.ActualPosition; }
            set { m_transition.ActualPosition = value; }
        }

        public Vector3 Scale
        {
            get { return m_transition.Scale; }
            set { m_transition.Scale = value; }
        }
    }
}
