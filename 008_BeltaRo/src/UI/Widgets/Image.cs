/*
 * A widget that draws one texture stretched to fill its screen rectangle, further multiplied by
 * the widget's Scale and tinted by a colour held in a TransitionVector4. Update advances the
 * colour transition before the base widget update. Draw does nothing while Content is null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IG = Microsoft.Xna.Framework.Input;

using BeltaRo.Transition;

namespace BeltaRo.UI.Widgets
{    
    public class Image : AWidget
    {
        TransitionVector4 m_color;
        Texture2D m_content;

        public Vector4 Color
        {
            get { return m_color.Value; }
            set { m_color.Value = value; }
        }

        public Texture2D Content
        {
            get { return m_content; }
            set { m_content = value; }
        }
        
        public Image(WindowBaseServices baseServices, int maxSteps)
            : base(baseServices)
        {
            m_color = new TransitionVector4(maxSteps);
            // Starts white and opaque, so an untouched image is drawn in its own colours.
            m_color.ActualValue = Vector4.One;
        }                
        
        public override void Update()
        {
            m_color.Update();
            base.Update();
        }

        public override void Draw()
        {
            if (m_content != null)
            {
                SpriteBatch spriteBatch = BaseServices.SpriteBatch;
                Rectangle rect = ScreenSpaceRect;

                float textureWidth = m_content.Width;
                float textureHeight = m_content.Height;
                // With the origin at the texture centre and the position at the rect centre, Scale
                // grows or shrinks the image about its middle.
                Vector2 origin = new Vector2(textureWidth / 2.0f, textureHeight / 2.0f);
                Vector2 pos = new Vector2(rect.X + (rect.Width / 2), rect.Y + (rect.Height / 2));
                Vector2 scale = Scale;

                // Fit factors: a 64×32 texture in a 128×128 rect with Scale (1, 1) ends up drawn
                // at scale (2, 4).
                float scaleX = rect.Width / textureWidth;
                float scaleY = rect.Height / textureHeight;
                scale.X = scaleX * scale.X;
                scale.Y = scaleY * scale.Y;


                Vector4 color = m_color.Value;
                // The widget's Alpha multiplies the colour's own alpha.
                Color drawColor = new Color(color.X, color.Y, color.Z, color.W * Alpha);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
                spriteBatch.Draw(m_content, pos, null, drawColor, 0.0f, origin, scale, SpriteEffects.None, 0.0f);
                spriteBatch.End();
            }
        }
    }
}
