namespace ClassicardLib.Client.View.Menu
{
    using S = System;
    using Graphics = Microsoft.Xna.Framework.Graphics;
    using Input = Microsoft.Xna.Framework.Input;
    using UI = Libs.UI.Legacy;
    using Xna = Microsoft.Xna.Framework;
    using Audio = Libs.Audio;

    public abstract partial class ViewMenu : UI.ViewBaseEx
    {
        #region Private/Protected Members

        Xna.Point m_pos;

        /// <summary>
        /// When true centers menu on x-axis
        /// </summary>
        bool m_bAutoCenterX;

        /// <summary>
        /// When true centers menu on y-axis
        /// </summary>
        bool m_bAutoCenterY;

        /// <summary>
        /// Reserved for future use
        /// </summary>
        GameSoundMgr m_soundEffects;

        /// <summary>
        /// When true, the menu is centred on the x-axis.
        /// </summary>
        protected bool AutoCenterX
        {
            get { return m_bAutoCenterX; }
            set { m_bAutoCenterX = value; }
        }

        protected bool AutoCenterY
        {
            get { return m_bAutoCenterY; }
            set { m_bAutoCenterY = value; }
        }

        /// <summary>
        /// Top-left position of the menu.
        /// </summary>
        protected Xna.Point Position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }

        protected UI.OldWidgets.MenuManager MenuMgr { get { return m_menuMgr; } }

        /// <summary>
        /// Auto-property without a setter, so it can only be set in a constructor.
        /// </summary>
        protected Graphics.SpriteFont MenuFont { get; }
        #endregion

        #region ViewBaseEx Overrides

        /// <summary>
        /// Draws only on present, not every frame.
        /// </summary>
        public override UI.ViewRenderMode RenderMode { get { return UI.ViewRenderMode.RenderOnPresent; } }
        #endregion
    }
}
