using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.Audio;
using Libs.Render;
using Libs.Util;
using Libs.UI.Menu;
using Libs.Render.Particles;
using Lib.Storage;
using BeltaRo.Transition;
using BeltaRo.Input;
using Libs.Net;
using Libs.UI.Legacy;

using Util = Libs.Util.Util;
using ViewStrings = ClassicardLib.Properties.Strings;

using ClassicardLib.Properties;
using ClassicardLib.Client.View.Menu;
using ClassicardLib.Facade;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Transition;
using ClassicardLib.Client;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Model.Proxy;
using ClassicardLib.Client.Persistence;

namespace ClassicardLib.Client.View.Game
{
	public class ViewSimple
	{
		class BufferedMesh
		{
			public int Vertices;
			public int Indices;
			public int Primitives;
		}

		struct PlayerHudPositionRecord
		{
			public Vector3 Position;
			public Vector3 DealerIconPosition;
			public PlayerScoreHUD.FieldLocation TextLocation;
		}
		#region Fields

		/// <summary>
		/// Startup delay counted in ticks before the view reports ready.
		/// </summary>
		const int START_DELAY = 30;

		//
		// Material render positions
		// proj.dimensions: (100, 75)
		//
		const int m_yMatConst = 10;

		bool m_bIsDisposed = false;

		IGame m_game;

		bool m_bIsSinglePlayerGame;

		Sound m_sound = null;
		PlayerIndex m_playerIndex;

		// HUD
		PlayerHudPositionRecord[] m_playerScoreHUDPositions;

		VertexPositionTexture[] m_vertices;

		// Used for game board.
		BasicEffect m_effect;

		/// <summary>
		/// Width and height of the display, used for screen-space layout.
		/// </summary>
		Vector2 m_screen; // the display dimensions

		ICommandPlayerSelectCards[] m_cmdExArray = null;
		bool[] m_cmdBoolArray = null;

		ViewSimplePlayer[] m_players = null;
		FullscreenDim m_fullscreenDim = null;
		PlayerScoreHUD[] m_playerScoreHUD = null;
		GameLobby m_gameLobby = null;
		GameRoundScore m_gameRoundScore = null;
		GameInfoArea m_gameInfoArea = null;

		int m_delayTicksStart = 0;
		bool m_bIsReady = false;

		byte m_connId;

		IGameTextureManager m_texMgr = null;

		MenuMgr m_menuMgr = null;

		BufferedMesh m_meshCard;

		Vector3 m_cardDimensions;
		// Resulting suite display.
		ViewSimpleTrump m_viewSimpleTrump = null;

		// The following values are stored here for access from other objects.
		ShowPlayerHelp m_playerHelp = null;
		TransitionValue m_zoomFactor;
		CatchupVector2 m_camMod;
		TransitionVector2 m_camCardZoomMod;
		CatchupValue m_zoomFactorAdjust;
		CatchupVector2 m_camCardZoomModAdjust;
		Vector3 m_cardPosMod;

		bool m_bCardZoomActive;

		GameAwards m_gameAwards = null;
		LocationInfo m_locationInfo = null;
		TransitionVector2 m_dealerIconPos;
		TransitionVector4 m_dealerIconColor;
		Mats m_mats;
		IGameOptions m_gameOptions;
		#endregion

		CardRender m_cardRender;
		GameTimer m_timer;

		ParticleSystemManager m_particleMgrHigh;
		ParticleSystemManager m_particleMgrMiddle;
		ParticleSystemManager m_particleMgrLow;
		ParticleSystemManager m_particleMgrLowest;
		ParticleSystemManager m_particleMgrLowest2;
		bool m_bHideCards = false;
		bool m_bHasFocus = true;
		bool m_bRigthStickLast = false;
		bool m_bZoomAdjust = false;
		/// <summary>
		/// Three seconds converted to milliseconds, the length of one zoom-adjust period.
		/// </summary>
		int m_zoomFactorAdjustMax = (int)Util.SecondsToMsec(3);
		int m_zoomFactorAdjustCurrent = 0;
		bool m_bZoomAdjustet = false;
		bool m_bCardZoomActiveOld = false;

		/// <summary>
		/// The table of game as the player of connId (on pad playerIndex) sees it. For now it
		/// keeps the game and plays its sounds; the table's parts are made with the in-game views.
		/// </summary>
		public ViewSimple(GameBaseServices baseServices, IVirtualNet net, IGame game, byte connId, PlayerIndex playerIndex)
		{
			m_game = game;
			m_connId = connId;
			m_playerIndex = playerIndex;
			m_bIsSinglePlayerGame = game.IsSinglePlayer;
			m_texMgr = baseServices.TexMgr;
			m_gameOptions = baseServices.Options;
			m_sound = new Sound(baseServices, game);
			m_playerHelp = new ShowPlayerHelp();
		}

		public void HideCards(bool bEnabled)
		{
			m_bHideCards = bEnabled;
		}

		public void SetFocus(bool bHasFocus)
		{
			m_bHasFocus = bHasFocus;
		}

		/// <summary>
		/// The command that waits for an answer of a player of this client, or null.
		/// </summary>
		ICommand LocalPendingCmd
		{
			get
			{
				for (int i = 0; i < m_game.Players.Count; i++)
				{
					IPlayer player = m_game.Players[i];
					ICommand cmd = player.GetPendingCommand();
					if (player.ConnId == m_connId && cmd != null && !cmd.IsLocked)
					{
						return cmd;
					}
				}
				return null;
			}
		}

		public bool DEBUG_HasPendingCmd
		{
			get { return LocalPendingCmd != null; }
		}

		public bool DEBUG_HasPendingCardCmd
		{
			get { return LocalPendingCmd is ICommandPlayerSelectCards; }
		}

		public bool DEBUG_AllowPass
		{
			get
			{
				ICommandPlayerSelectCards cmd = LocalPendingCmd as ICommandPlayerSelectCards;
				return cmd != null && cmd.AllowPass;
			}
		}

		/// <summary>
		/// Counts the start delay, after which the view is ready.
		/// </summary>
		public void Update(IViewMgr viewMgr)
		{
			if (!m_bIsReady && ++m_delayTicksStart >= START_DELAY)
			{
				m_bIsReady = true;
			}
		}

		public void Draw()
		{
		}

		public void OnEvent(ViewEvent viewEvent)
		{
		}

		public void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
		{
		}

		/// <summary>
		/// The finalizer runs Dispose so player help is shut down even when no caller disposes the
		/// view.
		/// </summary>
		~ViewSimple()
		{
			Dispose();
		}
		
		/// <summary>
		/// Repeated calls only shut down player help once; the awards block is guarded by its own
		/// null check and is cleared after disposal.
		/// </summary>
		public void Dispose()
		{
			if (!m_bIsDisposed)
			{
				// The flag is set before Shutdown so a re-entrant call cannot shut player help
				// down twice.
				m_bIsDisposed = true;
				m_playerHelp.Shutdown();
			}
			
			if (m_sound != null)
			{
				m_sound.Dispose();
				m_sound = null;
			}

			if (m_gameAwards != null)
			{
				m_gameAwards.Dispose();
				m_gameAwards = null;
			}
		}
	}
}
