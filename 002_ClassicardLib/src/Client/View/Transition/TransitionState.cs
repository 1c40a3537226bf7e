/*
 * Groups the eased values of one animated item (color, overlay color, angle, position and scale)
 * with an owner tag, all sharing one step count. Setting a property sets its target. Update,
 * called once a frame, advances all five toward their targets, and SetTransitionSteps changes the
 * pace of every one at once. Only position also exposes the value reached so far.
 */
namespace ClassicardLib.Client.View.Transition
{
    using BeltaRo.Transition;
    using Xna = Microsoft.Xna.Framework;

    public class TransitionState : ITransitionState
    {
        private TransitionVector4 m_color;
        private TransitionVector4 m_colorOverlay;
        private TransitionVector3 m_angle;
        private TransitionVector3 m_position;
        private TransitionVector3 m_scale;
        /// <summary>
        /// Starts as NotSet. The class only stores the owner tag and OwnerValue and never reads
        /// them itself.
        /// </summary>
        private TransitionOwner m_ownerId;
        private int m_ownerValue;
        private Xna.Vector3 m_positionMod;


        /// <summary>
        /// Every value eases over the same number of steps until SetTransitionSteps changes it.
        /// </summary>
        public TransitionState(int steps)
        {
            m_ownerId = TransitionOwner.NotSet;

            m_color = new TransitionVector4(steps);
            m_colorOverlay = new TransitionVector4(steps);
            m_angle = new TransitionVector3(steps);
            m_position = new TransitionVector3(steps);
            m_scale = new TransitionVector3(steps);
        }



        #region ITransitionState Members

        public TransitionOwner OwnerId
        {
            get { return m_ownerId; }

            set { m_ownerId = value; }
        }

        public int OwnerValue
        {
            get { return m_ownerValue; }
            set { m_ownerValue = value; }
        }

        /// <summary>
        /// Returns the target color, not the color reached so far.
        /// </summary>
        public Xna.Vector4 Color
        {
            get { return m_color.Value; }
            set { m_color.Value = value; }
        }

        public Xna.Vector4 ColorOverlay
        {
            get { return m_colorOverlay.Value; }
            set { m_colorOverlay.Value = value; }
        }

        public Xna.Vector3 Angle
        {
            get { return m_angle.Value; }
            set { m_angle.Value = value; }
        }

        /// <summary>
        /// Setting it starts a transition; the value reached so far is read through
        /// ActualPosition.
        /// </summary>
        public Xna.Vector3 Position
        {
            get { return m_position.Value; }
            set { m_position.Value = value; }
        }

        /// <summary>
        /// Works on the reached value rather than the target, so setting it places the position
        /// without starting a transition.
        /// </summary>
        public Xna.Vector3 ActualPosition
        {
            get { return m_position.ActualValue; }
            set { m_position.ActualValue = value; }
        }

        public Xna.Vector3 Scale
        {
            get { return m_scale.Value; }
            set { m_scale.Value = value; }
        }

        public void SetTransitionSteps(int steps)
        {
            m_color.SetTransitionSteps(steps);
            m_colorOverlay.SetTransitionSteps(steps);
            m_angle.SetTransitionSteps(steps);
            m_position.SetTransitionSteps(steps);
            m_scale.SetTransitionSteps(steps);
        }

        /// <summary>
        /// Must run once per frame; without it every value stays where it is, whatever targets are
        /// set.
        /// </summary>
        public void Update()
        {
            m_color.Update();
            m_colorOverlay.Update();
            m_angle.Update();
            m_position.Update();
            m_scale.Update();
        }

        #endregion
    }
}
