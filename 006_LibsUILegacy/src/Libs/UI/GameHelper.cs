/*
 * Static helpers for the game loop. SetResolution picks a back-buffer size from the default
 * adapter and the debug configuration, and records whether a widescreen size was chosen. Draw
 * paints optional debug overlays on top of a frame. It clears small rectangles on the device
 * directly instead of drawing sprites for the trial marker and the safe-area lines, and it reuses
 * static rectangle arrays so no arrays are allocated per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Libs.Util;
using Libs.Util.Xna;

namespace Libs.UI
{
    public class GameHelper
    {
        private static bool g_bIsWidescreen = false;
        /// <summary>
        /// Reused by Draw each frame: one entry for the trial marker and four for one set of
        /// safe-area lines.
        /// </summary>
        private static Rectangle[] g_rects1 = new Rectangle[1];
        private static Rectangle[] g_rects4 = new Rectangle[4];
        private static string g_strDebug = "Debug";


        public static void SetResolution(GraphicsDeviceManager graphics, bool bAllow1080p)
        {
            g_bIsWidescreen = false;
            GraphicsAdapter adapter = GraphicsAdapter.DefaultAdapter;

            int width, height;
            // Widescreen is chosen in two cases: the adapter reports widescreen and no Xbox 360
            // resolution is forced, or a WindowsWide or WindowsWidePlus resolution is forced and
            // the current display's aspect ratio is at least 1.3. A 4:3 display, at about 1.333,
            // passes that second test.
            if ((Config.DebugForcedResolution != Config.Resolution.Xbox360 && adapter.IsWideScreen) ||
                ((Config.DebugForcedResolution == Config.Resolution.WindowsWide || Config.DebugForcedResolution == Config.Resolution.WindowsWidePlus) && adapter.CurrentDisplayMode.AspectRatio >= 1.3f))
            {
                g_bIsWidescreen = true;
                width = 1280;
                height = 720;

                // 1080p is taken only if the caller allows it, WindowsWide is not forced, and the
                // adapter lists an exact 1920 by 1080 mode; otherwise 1280 by 720 stays.
                if (bAllow1080p && Config.DebugForcedResolution != Config.Resolution.WindowsWide)
                {
                    DisplayModeCollection displayModes = adapter.SupportedDisplayModes;
                    foreach (var displayMode in displayModes)
                    {
                        if (displayMode.Width == 1920 && displayMode.Height == 1080)
                        {
                            width = 1920;
                            height = 1080;
                            break;
                        }
                    }
                }
            }
            else
            {
                // The non-widescreen case still uses a 720-line back buffer, with a 4:3 width.
                width = 960;
                height = 720;
            }

            // Only the preferred sizes are set; nothing in this method applies them to the device.
            graphics.PreferredBackBufferWidth = width;
            graphics.PreferredBackBufferHeight = height;
        }

        public static bool IsWideScreen
        {
            get { return g_bIsWidescreen; }
        }


        public static void Update()
        {
        }

        public static void Draw<T>(T baseServices) where T : IBaseServices
        {
            GraphicsDevice device = baseServices.Device;

            if (Config.DebugIndicateTrialMode)
            {
                if (GuideEx.IsTrialMode)
                {
                    // A 20 by 20 purple square in the top-left corner marks trial mode; Clear with
                    // a rectangle array fills only those regions of the render target.
                    g_rects1[0] = new Rectangle(0, 0, 20, 20);
                    device.Clear(ClearOptions.Target, Color.Purple, 0f, 0, g_rects1);
                }
            }

            if (Config.DebugEnabled)
            {
                Color col = new Color(1.0f, 1.0f, 1.0f, 0.2f);
                Viewport vp = device.Viewport;
                SpriteBatch spriteBatch = baseServices.SpriteBatch;
                SpriteFont fontSmall = baseServices.UITexMgr.FontSmall;
                Vector2 v = fontSmall.MeasureString(g_strDebug);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
                // The label sits in the bottom-left corner, with y equal to the viewport height
                // minus the measured text height, and is drawn white at 20 percent alpha.
                spriteBatch.DrawString(fontSmall, g_strDebug, new Vector2(0, vp.Height - v.Y), col);
                spriteBatch.End();
            }


            if (Config.ShowSafeArea) // Hack for debug Safe Area
            {
                Viewport vp = device.Viewport;
                // Three nested frames of one-pixel lines are drawn at 5, 7.5 and 10 percent of the
                // viewport from each edge; at 1280 by 720 the first gives xPad 64 and yPad 36.
                int xPad = (int)(vp.Width * 0.05f);
                int yPad = (int)(vp.Height * 0.05f);
                g_rects4[0] = new Rectangle(0, yPad, vp.Width, 1);
                g_rects4[1] = new Rectangle(0, vp.Height - yPad, vp.Width, 1);
                g_rects4[2] = new Rectangle(xPad, 0, 1, vp.Height);
                g_rects4[3] = new Rectangle(vp.Width - xPad, 0, 1, vp.Height);
                device.Clear(ClearOptions.Target, Color.Red, 0f, 0, g_rects4);

                xPad = (int)(vp.Width * 0.075f);
                yPad = (int)(vp.Height * 0.075f);
                g_rects4[0] = new Rectangle(0, yPad, vp.Width, 1);
                g_rects4[1] = new Rectangle(0, vp.Height - yPad, vp.Width, 1);
                g_rects4[2] = new Rectangle(xPad, 0, 1, vp.Height);
                g_rects4[3] = new Rectangle(vp.Width - xPad, 0, 1, vp.Height);
                device.Clear(ClearOptions.Target, Color.Yellow, 0f, 0, g_rects4);

                xPad = (int)(vp.Width * 0.1f);
                yPad = (int)(vp.Height * 0.1f);
                g_rects4[0] = new Rectangle(0, yPad, vp.Width, 1);
                g_rects4[1] = new Rectangle(0, vp.Height - yPad, vp.Width, 1);
                g_rects4[2] = new Rectangle(xPad, 0, 1, vp.Height);
                g_rects4[3] = new Rectangle(vp.Width - xPad, 0, 1, vp.Height);
                device.Clear(ClearOptions.Target, Color.Green, 0f, 0, g_rects4);
            }

        }
    }
}
