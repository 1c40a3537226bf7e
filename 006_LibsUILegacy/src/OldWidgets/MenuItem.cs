/*
 * Holds a menu entry's caption plus its animated color, scale and alpha, each kept in a transition
 * object that advances on Update. When the caption changes, the previous caption and its current
 * look are pushed into a fixed array of up to four old items. Update advances those old items and
 * removes each one once its color transition completes. A renderer reads them through GetOldItems
 * to draw the outgoing text along with the new one. Scale changes are applied to the old items as
 * well as to the live caption.
 */
using Libs.Util.Xna;
using BeltaRo.Transition;
using Microsoft.Xna.Framework;
namespace Libs.UI.Legacy.OldWidgets
{
    public class MenuItem
    {
        private string m_caption;

        private TransitionVector3 m_color = new TransitionVector3(15);

        private TransitionValue m_scale = new TransitionValue(60);
        private TransitionValue m_alpha = new TransitionValue(25);


        const int OLDNEW_TIME = 25;
        /// <summary>
        /// Live entries occupy indices 0 to m_numOldItems - 1, oldest first; slots past the count
        /// keep their transition objects for reuse.
        /// </summary>
        private OldItems[] m_oldItems = new OldItems[4];
        private int m_numOldItems;



        /// <summary>
        /// A snapshot of an outgoing caption, with its own color (including alpha) and scale
        /// transitions.
        /// </summary>
        public struct OldItems
        {
            public TransitionVector4 Color;
            public TransitionValue Scale;
            public string strCaption;
            public bool IsCompleted
            {
                get { return Color.IsCompleted; }
            }
            public void Update()
            {
                Color.Update();
                Scale.Update();
            }
        }


        // properties
        public Vector3 Color
        {
            get { return m_color.Value; }
            set { m_color.Value = value; }
        }
        public float Alpha
        {
            get { return m_alpha.Value; }
        }
        public float Scale
        {
            get
            {
                return m_scale.Value;
            }

            set
            {
                // Old items are resized together with the live caption, so a fading caption stays
                // the same size as the current one.
                for (int i = 0; i < m_numOldItems; ++i)
                {
                    m_oldItems[i].Scale.Value = value;
                }

                m_scale.Value = value;
            }
        }
        public bool IsScaleCompleted()
        {
            return m_scale.IsCompleted;
        }
        public float ActualScale
        {
            get { return m_scale.ActualValue; }

            set
            {
                for (int i = 0; i < m_numOldItems; ++i)
                {
                    m_oldItems[i].Scale.ActualValue = value;
                }

                m_scale.ActualValue = value;
            }
        }
        public Vector3 ActualColor
        {
            get { return m_color.ActualValue; }
            set { m_color.ActualValue = value; }
        }


        // constructor / destructor
        public MenuItem()
        {
            // Both constructors start the item at full scale and white before the old-item slots
            // are prepared.
            m_scale.ActualValue = 1.0f;
            m_color.ActualValue = Vector3.One;

            PrepareOldItems();
        }

        public MenuItem(string caption)
        {
            m_caption = caption;
            m_scale.ActualValue = 1.0f;
            m_color.ActualValue = Vector3.One;

            PrepareOldItems();
        }




        // methods
        public void SetAlpha(bool bForceAlpha, float alpha)
        {
            // With bForceAlpha the current value is set outright instead of going through the
            // alpha transition.
            if (bForceAlpha)
            {
                m_alpha.ActualValue = alpha;
            }
            else
            {
                m_alpha.Value = alpha;
            }
        }
        public void Update()
        {

            m_color.Update();
            m_scale.Update();
            m_alpha.Update();

            for (int i =0; i < m_numOldItems; ++i)
            {
                m_oldItems[i].Update();
                if (m_oldItems[i].IsCompleted)
                {
                    // Removing an item shifts later entries down into index i, so i is stepped
                    // back to update the entry that moved there in this same pass.
                    RemoveOldItem(i);
                    --i;
                }
            }
        }

        public string Caption()
        {
            return m_caption;
        }
        public void Caption(string caption)
        {
            // Setting the same caption does nothing. A change away from a null caption still adds
            // an old item, whose null caption a renderer can skip.
            if (m_caption != caption)
            {
                // store old caption / oldNew's data
                AddOldItem(m_caption);


                // store new caption
                m_caption = caption;
            }
        }

        public void GetOldItems( out OldItems[] rOldItems
                               , out int numOldItems
                               )
        {
            // Hands out the live array itself, not a copy, so only the first numOldItems entries
            // are meaningful.
            rOldItems = m_oldItems;
            numOldItems = m_numOldItems;
        }

        private void PrepareOldItems()
        {
            for (int i = 0; i < m_oldItems.Length; ++i)
            {
                m_oldItems[i].strCaption = null;

                // Each slot gets its transitions once, here; AddOldItem and the shifts reuse these
                // objects instead of creating new ones.
                m_oldItems[i].Color = new TransitionVector4(OLDNEW_TIME);

                m_oldItems[i].Scale = new TransitionValue(OLDNEW_TIME);
            }
        }


        private void AddOldItem(string strOldCaption)
        {
            // When all four slots are full, the oldest entry at index 0 is dropped by shifting the
            // rest left, which frees the last slot.
            if (m_numOldItems >= m_oldItems.Length)
            {
                for (int i = 0; i < m_oldItems.Length - 1; ++i)
                {
                    m_oldItems[i] = m_oldItems[i + 1];
                }
                --m_numOldItems;
            }


            Vector3 curBackValue = m_color.Value;
            // The snapshot starts from the item's current color, alpha and scale, and its color
            // Value is given alpha 0.
            m_oldItems[m_numOldItems].Color.ActualValue = new Vector4(curBackValue.X, curBackValue.Y, curBackValue.Z, m_alpha.Value);
            m_oldItems[m_numOldItems].Scale.ActualValue = m_scale.Value;
            m_oldItems[m_numOldItems].strCaption = strOldCaption;

            m_oldItems[m_numOldItems].Color.Value = new Vector4(curBackValue.X, curBackValue.Y, curBackValue.Z, 0.0f);


            // Resets the live alpha to 0, so the new caption begins invisible while the old copy
            // carries the previous look.
            m_alpha.ActualValue = 0.0f;
            ++m_numOldItems;
        }

        private void RemoveOldItem(int idx)
        {
            if (idx <= m_numOldItems)
            {
                for (int i = idx; i < m_oldItems.Length - 1; ++i)
                {
                    m_oldItems[i] = m_oldItems[i + 1];
                }
                --m_numOldItems;
            }
        }
    }
}
