using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using UnaInput = BeltaRo.Input;
using LibsUi = Libs.UI;
using LibsUiWidgets = Libs.UI.Legacy.Widgets;
using LibsFormsWidgets = Libs.UI.Forms.Widgets;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsGfx = Libs.Render;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Menu
{
    public class MenuHouseRules : LibsUiLegacy.ViewMenu2<GameBaseServices>
	{
		#region ViewObject
		public override void OnEvent(LibsUi.Legacy.ViewEvent viewEvent, bool b)
		{
			base.OnEvent(viewEvent, b);
		}

		public override void OnButtonStatusChanged(LibsUi.Legacy.IViewMgr viewMgr, UnaInput.VirtualButtons btn, bool bPressed)
		{
			base.OnButtonStatusChanged(viewMgr, btn, bPressed);
		}
		#endregion
	}
}
