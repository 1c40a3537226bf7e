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

		// The parts of the table made here.
		GameBaseServices m_baseServices;
		SpriteBatch m_spriteBatch;
		NameMgr m_nameMgr;
		ViewSimpleDeck m_deck;
		MenuSelectBid m_menuSelectBid;
		MenuSelectSuite m_menuSelectSuite;
		Lib.Storage.DB.IAwards m_awards;
		Rectangle m_safeArea;
		Point m_cardSize;
		Vector2 m_pileCenter;
		float m_zoomTarget;
		/// <summary>
		/// The gamers seen at the table last frame, for the joined and left lines.
		/// </summary>
		System.Collections.Generic.List<string> m_gamers;

		/// <summary>
		/// Cards on the table are drawn at half the texture size; the zoom goes down to
		/// MIN_ZOOM of that, in ZOOM_STEP steps.
		/// </summary>
		const float CARD_SCALE = 0.5f;
		const float MIN_ZOOM = 0.75f;
		const float ZOOM_STEP = 0.05f;
		const float CARD_ZOOM_LIFT = 60.0f;

		/// <summary>
		/// The table of game as the player of connId (on pad playerIndex) sees it: the players'
		/// places with their hands and HUDs, deck, pile, trump, mat, timer and hints, and over it
		/// the lobby, the score, the bid and suit menus and the award popup. The gamers' names
		/// come from the session of net.
		/// </summary>
		public ViewSimple(GameBaseServices baseServices, IVirtualNet net, IGame game, byte connId, PlayerIndex playerIndex)
		{
			m_baseServices = baseServices;
			m_game = game;
			m_connId = connId;
			m_playerIndex = playerIndex;
			m_bIsSinglePlayerGame = game.IsSinglePlayer;
			m_texMgr = baseServices.TexMgr;
			m_gameOptions = baseServices.Options;
			m_spriteBatch = baseServices.SpriteBatch;
			GraphicsDevice device = baseServices.Device;
			m_screen = new Vector2(device.Viewport.Width, device.Viewport.Height);
			m_safeArea = new Rectangle((int)(m_screen.X * 0.05f), (int)(m_screen.Y * 0.05f), (int)(m_screen.X * 0.9f), (int)(m_screen.Y * 0.9f));
			m_cardSize = new Point((int)(m_texMgr.CardSize.X * CARD_SCALE), (int)(m_texMgr.CardSize.Y * CARD_SCALE));
			m_pileCenter = new Vector2(m_safeArea.X + m_safeArea.Width / 2, m_safeArea.Y + m_safeArea.Height / 2 - m_cardSize.Y / 4);
			m_zoomTarget = MIN_ZOOM + (1.0f - MIN_ZOOM) * m_gameOptions.IngameZoom / 1000.0f;
			m_zoomFactor = new TransitionValue(15);
			m_zoomFactor.ActualValue = m_zoomTarget;
			m_camCardZoomMod = new TransitionVector2(10);

			m_nameMgr = new NameMgr(net);
			m_sound = new Sound(baseServices, game);
			m_cardRender = new CardRender(device, m_texMgr);
			m_locationInfo = new LocationInfo(game, connId, m_cardSize, m_safeArea);
			m_mats = new Mats(baseServices, m_safeArea);
			m_deck = new ViewSimpleDeck(m_texMgr, game, m_cardRender, m_pileCenter - new Vector2(m_safeArea.Width / 6, 0), m_cardSize);
			m_viewSimpleTrump = new ViewSimpleTrump(m_texMgr, m_spriteBatch, game, m_screen);
			m_fullscreenDim = new FullscreenDim(device);
			m_gameInfoArea = new GameInfoArea(device, m_texMgr, m_safeArea);

			int count = game.Players.Count;
			m_players = new ViewSimplePlayer[count];
			m_playerScoreHUD = new PlayerScoreHUD[count];
			m_playerScoreHUDPositions = new PlayerHudPositionRecord[count];
			for (int i = 0; i < count; i++)
			{
				m_players[i] = new ViewSimplePlayer(m_texMgr, game.Players[i], connId, m_cardSize, m_cardRender);
				m_playerScoreHUD[i] = new PlayerScoreHUD(baseServices, game, game.Players[i], connId, m_nameMgr);
				m_playerScoreHUD[i].FrameAlpha = m_gameOptions.FrameAlpha / 4.0f;
			}
			PlaceSeats();
			for (int i = 0; i < count; i++)
			{
				m_playerScoreHUD[i].ActualPosition = m_playerScoreHUDPositions[i].Position;
			}

			m_playerHelp = new ShowPlayerHelp(baseServices, m_gameInfoArea, game, connId, playerIndex, m_nameMgr);
			m_timer = new GameTimer(game, connId, m_texMgr, m_spriteBatch, new Vector2(m_safeArea.Right - m_safeArea.Width / 5, m_safeArea.Bottom - 2 * PlayerScoreHUD.GAMERTAG_HEIGHT));
			m_gameLobby = new GameLobby(baseServices, game, connId, m_playerScoreHUD, m_fullscreenDim, m_safeArea);
			m_gameRoundScore = new GameRoundScore(baseServices, game, connId, m_playerScoreHUD, m_fullscreenDim, m_safeArea);
			m_gameAwards = new GameAwards(device, game, connId, m_texMgr, m_gameInfoArea, baseServices.StorageMgr.Registry);
			m_awards = baseServices.StorageMgr.Get<Lib.Storage.DB.IAwards>();
			if (m_awards != null)
			{
				m_awards.OnAwardObtained += m_sound.OnNewAward;
			}
			m_menuSelectBid = new MenuSelectBid(baseServices, game, connId);
			m_menuSelectSuite = new MenuSelectSuite(baseServices, game, connId);
		}

		/// <summary>
		/// Puts the hands and HUDs at the places of their seats as the local player sees them: the
		/// HUD of the local player right of his hand, the left one under its hand, the top one
		/// left of its hand, the right one over its hand.
		/// </summary>
		void PlaceSeats()
		{
			int textWidth = m_playerScoreHUD[0].TextFieldWidth;
			for (int i = 0; i < m_players.Length; i++)
			{
				Rectangle rect = m_locationInfo.CardAreaRects[i];
				m_players[i].Location = m_locationInfo.CardLocations[i];
				Vector3 pos;
				switch (m_locationInfo.CardLocations[i])
				{
					case CardLocation.Bottom: pos = new Vector3(rect.Right + 16, m_safeArea.Bottom - PlayerScoreHUD.GAMERTAG_HEIGHT, 0); break;
					case CardLocation.Left: pos = new Vector3(m_safeArea.X, rect.Bottom + 8, 0); break;
					case CardLocation.Top: pos = new Vector3(rect.X - 32 - textWidth - PlayerScoreHUD.GAMERTAG_WIDTH, m_safeArea.Y + 24, 0); break;
					default: pos = new Vector3(m_safeArea.Right - PlayerScoreHUD.GAMERTAG_WIDTH, rect.Y - PlayerScoreHUD.GAMERTAG_HEIGHT - 32, 0); break;
				}
				m_playerScoreHUDPositions[i].Position = pos;
				m_playerScoreHUDPositions[i].DealerIconPosition = pos + new Vector3(PlayerScoreHUD.GAMERTAG_WIDTH - 16, PlayerScoreHUD.GAMERTAG_HEIGHT - 16, 0);
				m_playerScoreHUDPositions[i].TextLocation = m_locationInfo.TextAlignment[i];
			}
		}

		/// <summary>
		/// A point of the table as the zoom shows it, the zoom going out from the table's centre.
		/// </summary>
		Vector2 Zoom(Vector2 pos)
		{
			return m_pileCenter + (pos - m_pileCenter) * m_zoomFactor.Value;
		}

		/// <summary>
		/// The ViewSimplePlayer of the local seat.
		/// </summary>
		ViewSimplePlayer LocalPlayer
		{
			get { return m_players[m_locationInfo.LocalPlayerIdx]; }
		}

		public void HideCards(bool bEnabled)
		{
			m_bHideCards = bEnabled;
			for (int i = 0; i < m_players.Length; i++)
			{
				m_players[i].HideCards = bEnabled;
			}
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
		/// Counts the start delay, after which the view takes buttons, and moves every part of the
		/// table on by a tick. The HUDs stay at their seats unless the lobby lines them up.
		/// </summary>
		public void Update(IViewMgr viewMgr)
		{
			if (!m_bIsReady && ++m_delayTicksStart >= START_DELAY)
			{
				m_bIsReady = true;
			}
			if (m_locationInfo.Update())
			{
				PlaceSeats();
			}
			UpdateGamers();
			UpdateZoom();

			m_mats.Update();
			m_deck.Update();
			m_viewSimpleTrump.Update();
			for (int i = 0; i < m_players.Length; i++)
			{
				m_players[i].SetFocus(m_bHasFocus && m_bIsReady && m_players[i].IsLocal);
				m_players[i].Update();
			}
			m_gameLobby.Update();
			m_gameRoundScore.Update();
			for (int i = 0; i < m_playerScoreHUD.Length; i++)
			{
				if (!m_gameLobby.IsActive)
				{
					m_playerScoreHUD[i].Position = m_playerScoreHUDPositions[i].Position;
					m_playerScoreHUD[i].UpdateInfo(m_playerScoreHUDPositions[i].TextLocation);
				}
				m_playerScoreHUD[i].Update();
			}
			m_fullscreenDim.Dim = m_gameLobby.IsActive || m_gameRoundScore.IsVisible;
			m_fullscreenDim.Update();

			ViewSimplePlayer local = LocalPlayer;
			m_playerHelp.Update(local.IsLocal ? m_game.Players[m_locationInfo.LocalPlayerIdx] : null, local.Area, local.CardSelectionInfo);
			m_timer.Update();
			m_gameInfoArea.Update();
			m_gameAwards.Update();
			m_menuSelectBid.Update();
			m_menuSelectSuite.Update();
		}

		/// <summary>
		/// Writes a line in the info area for each gamer who has come to the table or left it.
		/// </summary>
		void UpdateGamers()
		{
			System.Collections.Generic.List<string> gamers = new System.Collections.Generic.List<string>();
			for (int i = 0; i < m_game.Players.Count; i++)
			{
				string gamertag = m_nameMgr.GetGamertag(m_game.Players[i]);
				if (gamertag != null)
				{
					gamers.Add(gamertag);
				}
			}
			for (int i = 0; m_gamers != null && i < gamers.Count; i++)
			{
				if (!m_gamers.Contains(gamers[i]))
				{
					m_gameInfoArea.WriteLine(string.Format(ViewStrings.TEXT_GAMERJOINED, gamers[i]));
				}
			}
			for (int i = 0; m_gamers != null && i < m_gamers.Count; i++)
			{
				if (!gamers.Contains(m_gamers[i]))
				{
					m_gameInfoArea.WriteLine(string.Format(ViewStrings.TEXT_GAMERLEFT, m_gamers[i]));
				}
			}
			m_gamers = gamers;
		}

		/// <summary>
		/// Eases the zoom and the card zoom, places the hands accordingly and keeps a changed zoom
		/// in the options once it has not changed for three seconds.
		/// </summary>
		void UpdateZoom()
		{
			if (m_bZoomAdjust)
			{
				m_zoomFactorAdjustCurrent += 1000 / 60;
				if (m_zoomFactorAdjustCurrent >= m_zoomFactorAdjustMax)
				{
					m_bZoomAdjust = false;
					m_bZoomAdjustet = true;
					m_gameOptions.IngameZoom = (int)((m_zoomTarget - MIN_ZOOM) / (1.0f - MIN_ZOOM) * 1000 + 0.5f);
				}
			}
			m_zoomFactor.Value = m_zoomTarget;
			m_zoomFactor.Update();
			if (m_bCardZoomActive != m_bCardZoomActiveOld)
			{
				m_bCardZoomActiveOld = m_bCardZoomActive;
				m_camCardZoomMod.Value = new Vector2(0, m_bCardZoomActive ? -CARD_ZOOM_LIFT : 0);
			}
			m_camCardZoomMod.Update();

			float zoom = m_zoomFactor.Value;
			m_mats.Zoom(m_pileCenter, zoom);
			m_viewSimpleTrump.Zoom(m_pileCenter, zoom);
			for (int i = 0; i < m_players.Length; i++)
			{
				Rectangle rect = m_locationInfo.CardAreaRects[i];
				Vector2 center = Zoom(new Vector2(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
				m_players[i].Area = new Rectangle((int)(center.X - rect.Width * zoom / 2), (int)(center.Y - rect.Height * zoom / 2), (int)(rect.Width * zoom), (int)(rect.Height * zoom));
				Vector2 mod = m_players[i].IsLocal ? m_camCardZoomMod.Value : Vector2.Zero;
				m_players[i].CardPosMod = new Vector3(mod, 0);
			}
		}

		/// <summary>
		/// The table (background, mat, deck, pile, hands, trump, dealer, HUDs), dimmed under the
		/// lobby or the score, else with timer and hints; then the overlays (the lobby with the
		/// HUDs), menus, info area and awards.
		/// </summary>
		public void Draw()
		{
			float zoom = m_zoomFactor.Value;
			m_spriteBatch.Begin(SpriteBlendMode.None);
			m_spriteBatch.Draw(m_texMgr.Background, new Rectangle(0, 0, (int)m_screen.X, (int)m_screen.Y), Color.White);
			m_spriteBatch.End();
			m_mats.Draw();
			m_deck.Draw();
			DrawPile(zoom);
			for (int i = 0; i < m_players.Length; i++)
			{
				// The card zoom makes the local hand larger as it lifts it.
				float cardZoom = m_players[i].IsLocal ? 1.0f - m_camCardZoomMod.Value.Y / CARD_ZOOM_LIFT * 0.3f : 1.0f;
				m_players[i].Draw(zoom * cardZoom);
			}
			LocalPlayer.DrawPassArrow(m_spriteBatch);
			m_viewSimpleTrump.Draw();
			DrawDealerIcon();

			for (int i = 0; i < m_playerScoreHUD.Length && !m_gameLobby.IsActive; i++)
			{
				m_playerScoreHUD[i].Draw();
			}
			m_fullscreenDim.Draw();
			if (!m_fullscreenDim.Dim)
			{
				m_timer.Draw();
				m_playerHelp.Draw();
			}
			m_gameLobby.Draw();
			m_gameRoundScore.Draw();
			m_menuSelectBid.Draw();
			m_menuSelectSuite.Draw();
			m_gameInfoArea.Draw();
			m_gameAwards.Draw();
		}

		/// <summary>
		/// The pile's cards around the table's centre, each on the side of the player who played
		/// it (a card no player played in the centre), the newest on top.
		/// </summary>
		void DrawPile(float zoom)
		{
			ICardList pile = m_game.Pile.Cards;
			Vector2 size = new Vector2(m_cardSize.X, m_cardSize.Y) * zoom;
			m_cardRender.Begin();
			for (int i = pile.Count - 1; i >= 0; i--)
			{
				ICard card = pile[i];
				LocationInfo.PileCardLocation location = card.LastPlayer != null
					? m_locationInfo.PileCardLocations[card.LastPlayer.Id] : new LocationInfo.PileCardLocation(Vector2.Zero, 0.0f);
				m_cardRender.Draw(card, Zoom(m_pileCenter + location.Distance), location.Angle, size, card.Show, Vector4.One, false, false);
			}
			m_cardRender.End();
		}

		/// <summary>
		/// The dealer's icon on the corner of his HUD.
		/// </summary>
		void DrawDealerIcon()
		{
			for (int i = 0; i < m_game.Players.Count && !m_gameLobby.IsActive; i++)
			{
				if (m_game.Players[i].IsDealer)
				{
					Vector3 pos = m_playerScoreHUDPositions[i].DealerIconPosition;
					m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
					m_spriteBatch.Draw(m_texMgr.DealerIcon, new Rectangle((int)pos.X, (int)pos.Y, 24, 24), Color.White);
					m_spriteBatch.End();
				}
			}
		}

		public void OnEvent(ViewEvent viewEvent)
		{
		}

		/// <summary>
		/// Once the view is ready: any button brings an AFK local player back. The buttons go to
		/// the lobby while it is up, to the score at the end of the match, to the bid or suit menu
		/// that uses them; else Back shows the score while held, the shoulders zoom, the right
		/// trigger lifts the hand and the rest go to the local hand's card selecter.
		/// </summary>
		public void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
		{
			if (!m_bIsReady)
			{
				return;
			}
			ViewSimplePlayer local = LocalPlayer;
			IPlayer localPlayer = m_game.Players[m_locationInfo.LocalPlayerIdx];
			if (bPressed && local.IsLocal && localPlayer.IsAFK)
			{
				localPlayer.SYS_SetAFK(false);
			}
			if (m_gameLobby.IsActive)
			{
				m_gameLobby.OnButtonStatusChanged(btn, bPressed);
				return;
			}
			if (m_gameRoundScore.OnButtonStatusChanged(btn, bPressed)
				|| m_menuSelectBid.OnButtonStatusChanged(btn, bPressed)
				|| m_menuSelectSuite.OnButtonStatusChanged(btn, bPressed))
			{
				return;
			}
			switch (btn)
			{
				case VirtualButtons.BtnBack:
					m_gameRoundScore.ShowScore = bPressed;
					break;
				case VirtualButtons.BtnL1:
				case VirtualButtons.BtnR1:
					if (bPressed)
					{
						m_zoomTarget = MathHelper.Clamp(m_zoomTarget + (btn == VirtualButtons.BtnR1 ? ZOOM_STEP : -ZOOM_STEP), MIN_ZOOM, 1.0f);
						m_bZoomAdjust = true;
						m_zoomFactorAdjustCurrent = 0;
					}
					break;
				case VirtualButtons.BtnR2:
					m_bCardZoomActive = bPressed;
					break;
				default:
					local.OnButtonStatusChanged(btn, bPressed);
					break;
			}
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

			if (m_awards != null)
			{
				m_awards.OnAwardObtained -= m_sound.OnNewAward;
				m_awards = null;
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

			if (m_gameRoundScore != null)
			{
				m_gameRoundScore.Dispose();
				m_gameRoundScore = null;
			}
		}
	}
}
