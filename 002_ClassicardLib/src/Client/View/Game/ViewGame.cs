using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;
using LibsUi = Libs.UI;
using LibsNet = Libs.Net;
using LibsNetShadow = Libs.Net.Shadow;
using LibsGameConcept = Libs.Net.Concepts.GameConcept;
using ClassicardLib.Server.Net;

namespace ClassicardLib.Client.View.Game
{
	// The client part of the networked, server-authorative, 
	// multiplayer world.
	public class ViewGame : Libs.UI.Legacy.Game.ViewGameBase<GameBaseServices>
	{
		protected override LibsNetShadow.IShadowRegistry ShadowRegistry					{ get { return m_shadowClassFactory; } }
		protected override LibsNetShadow.IShadowClassFactory ShadowClassFactory			{ get { return m_shadowClassFactory; } }
		protected override LibsNetShadow.IShadowProxyRegistry ShadowProxyRegistry		{ get { return m_shadowClassFactory; } }
		protected override int MainObjectId												{ get { return 9; } }
		protected override LibsNet.IServer NewServerObject()							{ return new TheServer(m_serverConfig); }
	}
}
