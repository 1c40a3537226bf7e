using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Net;
using LibsUi = Libs.UI;
using LibsNet = Libs.Net;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using UnaInput = BeltaRo.Input;
using ClassicardLib.Client.View.Menu;

namespace ClassicardLib.Client.View.Game
{
	// Virtual proxy of the server
	public class VirtualViewGame : Libs.UI.Legacy.Game.VirtualViewGameBase<GameBaseServices, ViewGameSimpleEx>
	{
		DevMenuOptions m_options = new DevMenuOptions();

		/// <summary>
		/// Runs the game view on the client, which already has its session and shadow classes.
		/// </summary>
		public VirtualViewGame(GameBaseServices baseServices, LibsNet.VirtualNetClient netClient, ViewGameSimpleEx view)
			: base(baseServices, netClient, view)
		{
		}

		protected override bool DevShowShadowStats { get { return m_options.ShowShadowStats; } }
	}
}
