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
		int m_autoPlayVersion = -1;

		/// <summary>
		/// Runs the game view on the client, which already has its session and shadow classes.
		/// </summary>
		public VirtualViewGame(GameBaseServices baseServices, LibsNet.VirtualNetClient netClient, ViewGameSimpleEx view)
			: base(baseServices, netClient, view)
		{
			view.DevOptions = m_options;
		}

		/// <summary>
		/// Applies the developer menu's switches to the local player: "AI plays for me" and
		/// "invisible" go to the server when changed; auto play lets the server's AI answer each
		/// of the player's commands.
		/// </summary>
		public override void Update(Libs.UI.Legacy.IViewMgr viewMgr)
		{
			base.Update(viewMgr);
			ClassicardLib.Facade.Model.IGame game = GameView.DEBUG_MODEL;
			for (int i = 0; !IsDisposed && game != null && i < game.Players.Count; i++)
			{
				ClassicardLib.Facade.Model.IPlayer player = game.Players[i];
				if (player.ConnId != NetClient.ConnId)
				{
					continue;
				}
				if (m_options.UpdateAFK)
				{
					player.SYS_SetAFK(m_options.AIPlay);
				}
				if (m_options.UpdateInvisible)
				{
					player.SYS_SetInvisible(m_options.Invisible);
				}
				m_options.UpdateAFKDone();
				m_options.UpdateInvisibleDone();
				ClassicardLib.Facade.Model.ICommand cmd = player.GetPendingCommand();
				if (m_options.AutoPlay && cmd != null && !cmd.IsLocked && cmd.CommandVersion != m_autoPlayVersion)
				{
					m_autoPlayVersion = cmd.CommandVersion;
					cmd.SYS_AskAI();
				}
			}
		}

		protected override bool DevShowShadowStats { get { return m_options.ShowShadowStats; } }
	}
}
