/*
 * Full-screen view that clears to black and draws one texture centred on the viewport. It closes
 * on A, B or Enter. When a positive number of seconds is given, it also closes after that many
 * seconds, counted as 60 Update calls per second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Input;
using BeltaRo.Math2;
using BeltaRo.Render;

namespace Libs.UI.Legacy.View
{
    public class ImageView : ViewBase
    {
        private int m_updateCounter;
        private int m_secondsVisible;
        private GraphicsDevice m_device;
        //关联的显示图片资源
        private Texture2D m_texture;
        private SpriteBatch m_spriteBatch;
        private Vector2 m_ImagePos;

        public ImageView(GraphicsDevice device, Texture2D inputImage)
        {
            // -1 means no timeout, so only a button press closes the view.
            Init(device, inputImage, -1);
        }

        public ImageView(GraphicsDevice device, Texture2D inputImage, int secondsVisible)
        {
            Init(device, inputImage, secondsVisible);
        }

        private void Init(GraphicsDevice device, Texture2D inputImage, int secondsVisible)
        {
            m_device = device;
            m_updateCounter = 0;
            m_secondsVisible = secondsVisible;
            m_spriteBatch = new SpriteBatch(m_device);
            //存储传递过来位图
            m_texture = inputImage;
            //得到位图宽度和高度
            int sourceWidth = m_texture.Width, sourceHeight = m_texture.Height;
            //计算图片显示在屏幕中央坐标
            m_ImagePos.X = device.Viewport.Width/2 - sourceWidth/2;
            m_ImagePos.Y = device.Viewport.Height/2 - sourceHeight/2;
        }

        #region View member
        public override void Update(IViewMgr viewMgr)
        {
            // Zero or negative values disable the timer. Otherwise, e.g. 3 seconds closes on the
            // 181st Update, since the count must exceed 180.
            if (m_secondsVisible > 0)
            {
                //Increase update counter
                m_updateCounter++;

                //Seconds visible have transpired
                if (m_updateCounter > m_secondsVisible * 60)
                {
                    //Close box
                    viewMgr.Close(this);
                }
            }
        }

        public override void Draw()
        {
            // The clear happens even without a texture, so the screen is black either way.
            m_device.Clear(Color.Black);
            if (m_texture != null)
            {
                m_spriteBatch.Begin();
                //绘制图片
                m_spriteBatch.Draw(m_texture, m_ImagePos, Color.White);
                m_spriteBatch.End();
            }
        }

        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            if (bPressed)
            {
                bool a = btn == VirtualButtons.ButtonA || btn == VirtualButtons.ButtonB || btn == VirtualButtons.Enter;
                if (a)
                {
                    viewMgr.Close(this);
                }
            }
        }
        #endregion
    }
}
