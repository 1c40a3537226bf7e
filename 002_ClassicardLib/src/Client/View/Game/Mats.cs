/*
 * Draws the table mat under the cards and cross-fades between mats. Setting MatData moves the
 * current mat and its opacity into the old slot, which fades toward 0, while the new mat starts
 * from 0 toward 1. Update advances both fades every frame and loads a new mat when the mats option
 * changes. Draw paints both mats, each scaled about the zoom origin set by Zoom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Lib.UI;
using BeltaRo.Transition;

namespace ClassicardLib.Client.View.Game
{
	//for now, just one mat at a time can be visible
	//one mat is shown at a time but it can fade in from different winsizes
	partial class Mats
	{
	    //Mat stuff
        MatData m_matData;
        /// <summary>
        /// This holds the mat being faded out after a switch. Only one outgoing mat is kept at a
        /// time.
        /// </summary>
        MatData m_matDataOld;
        Texture2D m_matTexture = null;
        Texture2D m_sideTexture = null;
        /// <summary>
        /// This starts as Off, so the first Update that finds any other option value loads that
        /// mat.
        /// </summary>
        GameOptionMatsSetting m_currentMatsSetting = GameOptionMatsSetting.Off;

        //---------------------------------------------

        TransitionValue m_procentVisible = new TransitionValue();
        /// <summary>
        /// The opacity fade of the outgoing mat in m_matDataOld.
        /// </summary>
        TransitionValue m_procentVisibleOld = new TransitionValue();

		//---------------------------------------------
  

        int m_width = 0;
        int m_height = 0;
        /// <summary>
        /// Half sizes, used to place a half mat on the lower half of the table.
        /// </summary>
        int m_width2 = 0;
        int m_height2 = 0;

        Vector2 m_matCenter = Vector2.Zero;
        Vector2 m_sideCenter = Vector2.Zero;
        Vector2 m_zoomOrigin = Vector2.Zero;
        /// <summary>
        /// A factor of 1 leaves the mat at table size around its own center.
        /// </summary>
        float m_zoomFactor = 1.0F;

        GameBaseServices m_baseServices;

        /// <summary>
        /// The mat the options choose, under the cards of the table's area (screen pixels); a
        /// full mat covers it, a half one its lower half.
        /// </summary>
        public Mats(GameBaseServices baseServices, Rectangle tableArea)
        {
            m_baseServices = baseServices;
            m_width = tableArea.Width;
            m_height = tableArea.Height;
            m_width2 = tableArea.Width / 2;
            m_height2 = tableArea.Height / 2;
            m_matCenter = new Vector2(tableArea.X + m_width2, tableArea.Y + m_height2);
            m_sideCenter = m_matCenter;
            m_zoomOrigin = m_matCenter;
        }

        /// <summary>
        /// Draws one mat at the given opacity, zoomed about the zoom origin: the blurred bottom
        /// over the mat's area and the sharp side texture as its border.
        /// </summary>
        void DrawMat(MatData matData, float procentVisible)
        {
            // This skips mats that have no texture or are close to invisible (below 0.001), saving
            // a Begin/End pair.
            if (matData.BottomTexture == null || procentVisible < 0.001f)
            {
                return;
            }
            // A half mat gets half the height and is centered a quarter-height lower. For example,
            // with Y = 0 and height 400 the center moves from 200 to 300, so the mat spans 200 to
            // 400.
            int height = matData.matType == MatType.Full ? m_height : m_height2;
            Vector2 center = matData.matType == MatType.Full ? m_matCenter : m_matCenter + new Vector2(0, m_height2 / 2);
            // The center is pushed away from the zoom origin by the factor. For example, with
            // origin (100,100), center (300,300) and factor 2, the center moves to (500,500) and
            // the size doubles.
            center = m_zoomOrigin + (center - m_zoomOrigin) * m_zoomFactor;
            Vector2 size = new Vector2(m_width, height) * m_zoomFactor;
            // The top-left corner is the center minus half the size, with every coordinate cut to
            // an int.
            Rectangle rect = new Rectangle((int)(center.X - size.X / 2), (int)(center.Y - size.Y / 2), (int)size.X, (int)size.Y);
            // A white tint with alpha equal to the opacity fades the textures without recoloring
            // them.
            Color color = new Color(1.0f, 1.0f, 1.0f, procentVisible);
            SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            spriteBatch.Draw(matData.BottomTexture, rect, color);
            if (matData.SideTexture != null)
            {
                spriteBatch.Draw(matData.SideTexture, rect, color);
            }
            spriteBatch.End();
        }

		//---------------------------------------------

		public void Zoom(Vector2 zoomOrigin, float zoomFactor)
        {
            m_zoomOrigin = zoomOrigin;
            m_zoomFactor = zoomFactor;
        }

		//---------

		public float ProcentVisible 
        {
            get
            {
                return m_procentVisible.Value;
            }
            set
            {
                m_procentVisible.Value = value;
            }
        }

        public MatData MatData
        {
            get
            {
                return m_matData;
            }
            set
            {
                // The outgoing mat takes over the current mat's opacity and aims for 0. The
                // incoming mat is reset to 0 and aims for 1. Any mat that was still in the old
                // slot is dropped.
                m_procentVisibleOld.ActualValue = m_procentVisible.Value;
                m_procentVisibleOld.Value = 0.0F;
                m_matDataOld = m_matData;

                m_procentVisible.ActualValue = 0.0F;
                m_procentVisible.Value = 1.0F;
                m_matData = value;
            }
        }

        
						

		//---------------------------------------------

		public void Update()
		{
			// Both fades advance every frame, even when no mat is shown.
			m_procentVisible.Update();
            m_procentVisibleOld.Update();
			
            // Comparing against the last applied setting means a mat is loaded only when the
            // option actually changes.
            if(m_baseServices.Options.Mats != m_currentMatsSetting)
			{
				m_currentMatsSetting = m_baseServices.Options.Mats;
                if (m_currentMatsSetting != GameOptionMatsSetting.Off)
                {
                    // The option's enum value is the index into the texture manager's mats. Off
                    // never reaches this line, because it takes the else branch instead.
                    MatData = m_baseServices.TexMgr.MatData[(int)m_baseServices.Options.Mats];
                    this.ProcentVisible = 1.0F;
                }
                else
                    this.ProcentVisible = 0.0F;

			}
		}

		public void Draw()
		{
            // The incoming mat is drawn first and the outgoing one over it.
            DrawMat(this.m_matData, m_procentVisible.Value);
            DrawMat(m_matDataOld, m_procentVisibleOld.Value);
		}
	} //cls
} //ns
