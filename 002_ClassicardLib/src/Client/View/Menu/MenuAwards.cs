using Libs.UI.Legacy;
using Libs.Net;
using Libs.Render.Data;
using Libs.Render;
using Libs.Util;
using ClassicardLib.Shared.Model;
using Libs.Net.Persist;
using ClassicardLib.Shared;
using ClassicardLib.Facade;

namespace ClassicardLib.Client.View.Menu
{
    public class MenuAwards : ViewMenu2<GameBaseServices>
    {
        /// <summary>
        /// Forwards every event unchanged to the base menu; no award-specific handling happens
        /// here.
        /// </summary>
        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            base.OnEvent(viewEvent, b);
        }
    }
}
