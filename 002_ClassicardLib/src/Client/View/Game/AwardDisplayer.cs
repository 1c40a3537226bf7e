/*
 * Announces unlocked awards one at a time. Show only queues an id. Update, once per tick, counts
 * down the current popup and sets the alpha to 0 when the count ends. It takes the next id, looks
 * up its name and restarts the count only when the count is 0 and the alpha reads below 0.001.
 * Draw renders the background, icon and two text lines at that alpha, and skips everything while
 * it is near zero.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Transition;
using Lib.Storage.DB;

using ClassicardLib.Client.Persistence;
using ViewStrings = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Client.View.Game
{
    /// <summary>
    /// The popup that announces an unlocked award during a game; GameAwards draws it each frame.
    /// Awards unlocked together are shown one after the other, each for a few seconds.
    /// </summary>
    internal class AwardDisplayer
    {
        const int SHOW_TICKS = 240;
        const int ICON_SIZE = 64;
        const int WIDTH = 420;
        const int HEIGHT = 96;

        IGameTextureManager m_texMgr;
        SpriteBatch m_spriteBatch;
        Queue<int> m_awards = new Queue<int>();
        int m_awardId;
        string m_strName = string.Empty;
        int m_ticks;
        TransitionValue m_alpha = new TransitionValue(20);
        Rectangle m_rect;

        /// <summary>
        /// The popup at the top centre of the screen.
        /// </summary>
        public AwardDisplayer(GraphicsDevice device, IGameTextureManager texMgr)
        {
            m_texMgr = texMgr;
            m_spriteBatch = new SpriteBatch(device);
            // Horizontally centred, a tenth of the way down: a 1280×720 viewport gives x = (1280 −
            // 420) / 2 = 430 and y = 72.
            m_rect = new Rectangle((device.Viewport.Width - WIDTH) / 2, device.Viewport.Height / 10, WIDTH, HEIGHT);
        }

        /// <summary>
        /// Queues the award (an AwardsCollection id) to be announced.
        /// </summary>
        public void Show(int awardId)
        {
            m_awards.Enqueue(awardId);
        }

        public void Update()
        {
            // The m_ticks > 0 guard keeps the idle count at 0, and the fade-out starts on the tick
            // the count reaches 0.
            if (m_ticks > 0 && --m_ticks == 0)
            {
                m_alpha.Value = 0.0f;
            }
            // A queued award waits until the previous one has counted down and its alpha has
            // fallen to near zero.
            if (m_ticks == 0 && m_alpha.Value < 0.001f && m_awards.Count > 0)
            {
                m_awardId = m_awards.Dequeue();
                m_strName = string.Empty;
                // The loop does not break, so a duplicate id takes the last entry's name; an
                // unknown id is still shown, with an empty name.
                foreach (AwardEntry entry in AwardsCollection.Awards)
                {
                    if (entry.AwardId == m_awardId)
                    {
                        m_strName = entry.Name;
                    }
                }
                m_ticks = SHOW_TICKS;
                m_alpha.Value = 1.0f;
            }
            m_alpha.Update();
        }

        public void Draw()
        {
            if (m_alpha.Value < 0.001f)
            {
                return;
            }
            Color color = new Color(1.0f, 1.0f, 1.0f, m_alpha.Value);
            // The text starts 96 pixels right of the box edge: a 16-pixel pad, the 64-pixel icon,
            // and another 16.
            int x = m_rect.X + 16 + ICON_SIZE + 16;
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            m_spriteBatch.Draw(m_texMgr.AwardBackgroundTexture, m_rect, color);
            // The icon is centred vertically: (96 − 64) / 2 = 16 pixels from the top.
            m_spriteBatch.Draw(m_texMgr.Award(m_awardId), new Rectangle(m_rect.X + 16, m_rect.Y + (HEIGHT - ICON_SIZE) / 2, ICON_SIZE, ICON_SIZE), color);
            m_spriteBatch.DrawString(m_texMgr.FontSmall, ViewStrings.AWARD_UNLOCKED, new Vector2(x, m_rect.Y + 16), color);
            m_spriteBatch.DrawString(m_texMgr.Font, m_strName, new Vector2(x, m_rect.Y + 16 + m_texMgr.FontSmall.LineSpacing), color);
            m_spriteBatch.End();
        }
    }
}
