using System;

using Microsoft.Xna.Framework;

using BeltaRo.Transition;

namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// Base of the widgets: a screen rectangle that glides to each new place over the window's
    /// transition steps, a scale, an alpha, and an event through which the widget reports focus
    /// moves and its owner's commands. Subclasses draw themselves and call base.Update() once per
    /// frame, which moves the rectangle on by one step.
    /// </summary>
    public abstract class AWidget
    {
        #region Member Vars:
        WindowBaseServices m_baseServices;
        /// <summary>
        /// X, Y, Width and Height of the rectangle, in that order.
        /// </summary>
        TransitionVector4 m_rect;
        bool m_bHasRect;
        Vector2 m_scale;
        float m_alpha;
        #endregion

        /// <summary>
        /// Raised by SendEvent, with the widget as sender.
        /// </summary>
        public event DOnWidgetEvent OnEvent;

        #region Properties:
        public WindowBaseServices BaseServices { get { return m_baseServices; } }

        /// <summary>
        /// Gets the rectangle reached so far, in whole pixels. Setting it starts a move there over
        /// BaseServices.TransitionSteps frames; the first rectangle a widget gets is taken at once,
        /// since there is no place to move from.
        /// </summary>
        public Rectangle ScreenSpaceRect
        {
            get
            {
                Vector4 rect = m_rect.Value;
                return new Rectangle(
                    (int)Math.Round(rect.X),
                    (int)Math.Round(rect.Y),
                    (int)Math.Round(rect.Z),
                    (int)Math.Round(rect.W));
            }
            set
            {
                if (!m_bHasRect)
                {
                    ActualScreenSpaceRect = value;
                    return;
                }
                m_rect.Value = new Vector4(value.X, value.Y, value.Width, value.Height);
            }
        }

        /// <summary>
        /// Gets the rectangle reached so far, as ScreenSpaceRect does; setting it puts the widget
        /// there at once, with no move.
        /// </summary>
        public Rectangle ActualScreenSpaceRect
        {
            get { return ScreenSpaceRect; }
            set
            {
                m_rect.ActualValue = new Vector4(value.X, value.Y, value.Width, value.Height);
                m_bHasRect = true;
            }
        }

        /// <summary>
        /// Width of the rectangle reached so far.
        /// </summary>
        public int Width { get { return ScreenSpaceRect.Width; } }

        /// <summary>
        /// Height of the rectangle reached so far.
        /// </summary>
        public int Height { get { return ScreenSpaceRect.Height; } }

        /// <summary>
        /// Extra scale the widget draws with, about its centre; (1, 1) to start with.
        /// </summary>
        public Vector2 Scale { get { return m_scale; } set { m_scale = value; } }

        /// <summary>
        /// Opacity the widget draws with, 0..1; 1 to start with.
        /// </summary>
        public float Alpha { get { return m_alpha; } set { m_alpha = value; } }
        #endregion

        protected AWidget(WindowBaseServices baseServices)
        {
            m_baseServices = baseServices;
            m_rect = new TransitionVector4(baseServices.TransitionSteps);
            m_bHasRect = false;
            m_scale = Vector2.One;
            m_alpha = 1.0f;
        }

        #region Public Methods:
        /// <summary>
        /// Raises OnEvent at once, with this widget as sender. Owners call it to pass commands
        /// (close, execute ...) to whoever listens to the widget.
        /// </summary>
        public void SendEvent(WidgetEvent widgetEvent)
        {
            DOnWidgetEvent handler = OnEvent;
            if (handler != null)
                handler(this, widgetEvent);
        }

        /// <summary>
        /// Called once per frame; moves the rectangle one step closer to its target.
        /// </summary>
        public virtual void Update()
        {
            m_rect.Update();
        }

        public abstract void Draw();
        #endregion
    }
}
