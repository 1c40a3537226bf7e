/*
 * Draws a developer overlay of shadow-object network statistics read from IVirtualNet.Stats. The
 * overlay is nine label and value rows over a half-transparent black panel centred on the
 * viewport. Update sizes and positions the panel, and Draw reads the stats fresh on every call.
 * Both methods do nothing unless Visible is true, which the setter allows only in dev mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Libs.Net;
using Libs.Util;
using Config = Libs.Util.Config;
using BeltaRo.Render;

namespace Libs.UI.Legacy.Game {
    public class DevShadowStats<T> where T : ViewBaseServices {
        private T m_baseServices;

        private IVirtualNet m_net;

        private bool m_bVisible;

        private BlackMenu m_blackMenu;

        private SpriteFont m_font;

        private int m_fontHeight;



        public DevShadowStats(T baseServices, IVirtualNet net) {
            m_baseServices = baseServices;
            m_net = net;
            m_blackMenu = new BlackMenu(
                baseServices.Device,
                baseServices.UITexMgr.MenuBackground);
            m_font = m_baseServices.UITexMgr.FontSmall;
            // Measuring a string with both a tall capital and a descender gives a row height that
            // fits any line drawn in this font.
            m_fontHeight = (int)m_font.MeasureString("Ty").Y;
        }



        public bool Visible {
            get {
                return m_bVisible;
            }
            set {
                // Outside dev mode, any assignment forces the overlay hidden.
                if (Config.IsDevMode) {
                    m_bVisible = value;
                } else {
                    m_bVisible = false;
                }
            }
        }



        public void Update() {
            if (m_bVisible == false) {
                return;
            }
            Viewport v = m_baseServices.Device.Viewport;
            int centerX = v.Width / 2;
            int centerY = v.Height / 2;
            int width = 200;
            // The height covers nine rows plus 10 pixels of padding above and below. For example,
            // with a 14-pixel font on a 1280x720 viewport the panel is 200x146 and sits at (540,
            // 287).
            int height = (m_fontHeight * 9) + 20;

            m_blackMenu.Position =
                new Vector3(centerX - (width / 2), centerY - (height / 2), 0);
            m_blackMenu.Width = width;
            m_blackMenu.Height = height;
            m_blackMenu.Alpha = 0.5f;
        }



        public void Draw() {
            if (m_bVisible == false) {
                return;
            }

            // The panel is drawn first so the text rows appear on top of it.
            m_blackMenu.Draw();

            VirtualNetStats stats = m_net.Stats;
            SpriteBatch batch = m_baseServices.SpriteBatch;
            int tabX = 10;
            int tabY = 10;
            Rectangle labelRect;

            // Rows start 10 pixels below the panel top and each following row moves down by one
            // font height.
            labelRect = m_blackMenu.ScreenSpaceRect;
            labelRect.Y += tabY;
            labelRect.Height = m_fontHeight;
            TextHelper.Draw2BtnStrings(
                batch,
                m_font,
                labelRect,
                0,
                null,
                "Classes:",
                null,
                stats.ShadowClassCount.ToString(),
                Color.White,
                tabX,
                0);
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "Objects:",
            null,
            stats.ShadowObjectCount.ToString(),
            Color.White,
            tabX,
            0);
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "MemClasses:",
            null,
            stats.ShadowClassMemUsed.ToString(),
            Color.White,
            tabX,
            0);
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "MemObj:",
            null,
            stats.ShadowObjectMemUsed.ToString(),
            Color.White,
            tabX,
            0);

            // From here the rows show the packet number, the counts of objects created, updated
            // and deleted in the last packet, and the packet size.
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "Packet #:",
            null,
            stats.ShadowPacketNumber.ToString(),
            Color.White,
            tabX,
            0);

            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "# created:",
            null,
            stats.ShadowObjectLastPacketCreated.ToString(),
            Color.White,
            tabX,
            0);
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "# updated:",
            null,
            stats.ShadowObjectLastPacketUpdated.ToString(),
            Color.White,
            tabX,
            0);
            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "# deleted:",
            null,
            stats.ShadowObjectLastPacketDeleted.ToString(),
            Color.White,
            tabX,
            0);

            labelRect.Y += m_fontHeight;
            TextHelper.Draw2BtnStrings(
            batch,
            m_font,
            labelRect,
            0,
            null,
            "Packet size:",
            null,
            stats.PacketSize.ToString(),
            Color.White,
            tabX,
            0);
        }
    }
}
