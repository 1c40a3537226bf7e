using Libs.Render.Data;
using Libs.UI.Legacy;
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy.View;
using Libs.UI;
using Libs.Util.UI;
using Libs.Render;
using Libs.UI.Effects;
using ClassicardLib.Facade.Model;
using Libs.Util;
using Libs.Net;
using Libs.Render.Canvas;
using ClassicardLib.Shared.Model;
using Libs.Render.Shape;

namespace ClassicardLib.Client.View.Menu
{
    public partial class MenuBackground : MenuBackgroundImage<GameBaseServices>
    {
        /// <summary>
        /// Particles advance before the base update; a null particle system is skipped, so the
        /// background still updates without it.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            if (m_particleSystem != null)
            {
                m_particleSystem.Update();
            }

            base.Update(viewMgr);
        }

        public override void Draw()
        {
            // Base image draws first so the particles render on top of it.
            base.Draw();

            if (m_particleSystem != null)
            {
                m_particleSystem.Draw();
            }
        }
    }
}
