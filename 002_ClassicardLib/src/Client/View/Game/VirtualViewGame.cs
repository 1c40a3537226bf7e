using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Net;
using LibsUi = Libs.UI;
using LibsNet = Libs.Net;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using LibsGameConcept = Libs.Net.Concepts.GameConcept;
using UnaBase = BeltaRo.Base;
using UnaInput = BeltaRo.Input;

namespace ClassicardLib.Client.View.Game
{
	// Virtual proxy of the server
	public class VirtualViewGame : Libs.UI.Legacy.Game.VirtualViewGameBase<GameBaseServices, ViewGameSimpleEx>
	{
		protected override bool DevShowShadowStats { get { return m_options.ShowShadowStats; } }
	}
}
