using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using BeltaRo = BeltaRo;
using UnaInput = BeltaRo.Input;
using UnaWidgets = BeltaRo.UI.Widgets;
using Libs.Util.Container;
using LibsUi = Libs.UI;
using LibsUiLegacy = Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Menu
{
	/// <summary>
	/// The sessions found of a session type and game, each with its host, game, variant, gamers
	/// and, when it differs, model version. A joins the selected one and enters its game, B
	/// searches again, Back goes back.
	/// </summary>
	public partial class MenuMPMatchBrowser : LibsUiLegacy.ViewMenu2<GameBaseServices>
	{
		private const int MAX_GAMERS = 4;
		private const int BUTTON_SIZE = 40;

		private enum State
		{
			BeginFind,
			FindInProgress,
			FindCompleted,
			FindFailed,
			SelectGame,
			JoinInProgress,
			JoinCompleted,
			JoinFailed,
			Wait,
			Close,
			Closed,
		}

		private State m_state;
		/// <summary>
		/// The state once the dialog or game pushed last (m_view) has closed.
		/// </summary>
		private State m_stateAfterWait;
		private LibsUiLegacy.IView m_view;
		private AvailableNetworkSessionCollection m_sessions;
		private NetworkSession m_session;
		private NetworkSessionType m_sessionType;
		private ClassicardLib.Facade.Model.RuleSet m_findRuleSet;
		private Vector2 m_captionPos;

		/// <param name="ruleSet">The game listed; UNDEFINED lists all.</param>
		public MenuMPMatchBrowser(GameBaseServices baseServices, NetworkSessionType sessionType, ClassicardLib.Facade.Model.RuleSet ruleSet)
			: base(baseServices, true)
		{
			m_sessionType = sessionType;
			m_findRuleSet = ruleSet;
			m_state = State.BeginFind;
			Microsoft.Xna.Framework.Graphics.Viewport viewport = baseServices.Device.Viewport;
			m_captionPos = new Vector2(viewport.Width / 10, viewport.Height / 10);
			ListBox.ActualScreenSpaceRect = new Rectangle(viewport.Width / 10, viewport.Height / 5, viewport.Width * 4 / 5, viewport.Height * 3 / 5);
		}

		/// <summary>
		/// Runs the search and the join through the session dialogs, one step per update; the
		/// list is filled again after a game.
		/// </summary>
		public override void Update(LibsUiLegacy.IViewMgr viewMgr)
		{
			switch (m_state)
			{
				case State.BeginFind:
					ListBox.Clear();
					if (m_sessions != null)
					{
						m_sessions.Dispose();
						m_sessions = null;
					}
					// Every model version is listed, so that the player sees which are not his.
					ClassicardLib.Client.View.Game.GameSessionProperties properties = new ClassicardLib.Client.View.Game.GameSessionProperties();
					properties.Version = 0;
					properties.RuleSet = m_findRuleSet;
					Push(viewMgr, new LibsUiLegacy.Dialogs.ViewNetworkSessionFind<GameBaseServices>(m_baseServices, ClassicardLib.Properties.Strings.TEXT_LOCATESESSIONS,
						ClassicardLib.Properties.Strings.TEXT_PLEASEWAIT, properties.SessionProperties, OnFindResult,
						new LibsUiLegacy.Dialogs.NetSessionConfig(Libs.Util.InputConfig.ControllingPlayer, m_sessionType, false)), State.FindInProgress, State.Close);
					break;
				case State.FindCompleted:
					foreach (AvailableNetworkSession session in m_sessions)
					{
						ListBox.Add(Describe(session)).Tag = session;
					}
					if (ListBox.Count == 0)
					{
						ListBox.Add(ClassicardLib.Properties.Strings.TEXT_NOSESSIONSFOUND);
					}
					m_state = State.SelectGame;
					break;
				case State.FindFailed:
					Push(viewMgr, new LibsUiLegacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, ClassicardLib.Properties.Strings.TEXT_FINDFAILEDCAPTION,
						ClassicardLib.Properties.Strings.TEXT_FINDFAILED, string.Empty), State.Wait, State.Close);
					break;
				case State.JoinFailed:
					Push(viewMgr, new LibsUiLegacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, ClassicardLib.Properties.Strings.TEXT_JOINFAILEDCAPTION,
						ClassicardLib.Properties.Strings.TEXT_JOINFAILED, string.Empty), State.Wait, State.SelectGame);
					break;
				case State.JoinCompleted:
					// The game owns the session from now on.
					Push(viewMgr, new ClassicardLib.Client.View.Game.ViewGame(m_baseServices, Libs.Util.InputConfig.ControllingPlayer, m_session), State.Wait, State.BeginFind);
					m_session = null;
					break;
				case State.FindInProgress:
				case State.JoinInProgress:
				case State.Wait:
					// A dialog closed without a result was cancelled.
					if (!viewMgr.Exists(m_view))
					{
						m_state = m_state == State.JoinInProgress ? State.SelectGame : m_stateAfterWait;
					}
					break;
				case State.Close:
					viewMgr.Close(this);
					m_state = State.Closed;
					break;
			}
			base.Update(viewMgr);
		}

		private void Push(LibsUiLegacy.IViewMgr viewMgr, LibsUiLegacy.IView view, State state, State stateAfterWait)
		{
			m_view = view;
			m_state = state;
			m_stateAfterWait = stateAfterWait;
			viewMgr.Push(view);
		}

		/// <summary>
		/// "host  game: variant  gamers/4", and the session's model version when it is not ours.
		/// </summary>
		private static string Describe(AvailableNetworkSession session)
		{
			ClassicardLib.Client.View.Game.GameSessionProperties properties = new ClassicardLib.Client.View.Game.GameSessionProperties(session.SessionProperties);
			ClassicardLib.Shared.Model.IRuleSetInfo info = ClassicardLib.Client.Model.ServerInfo.GetRuleSet(properties.RuleSet);
			string game = (info != null && properties.IsCorrectVersion) ? "  " + info.Name + ": " + info.HouseRules.VariantGetName(properties.RuleSetVariantId) : string.Empty;
			string version = properties.IsCorrectVersion ? string.Empty : "  " + properties.VersionAsString;
			return session.HostGamertag + game + "  " + session.CurrentGamerCount + "/" + MAX_GAMERS + version;
		}

		/// <summary>
		/// A joins the selected session; one of another model version is not joined, the old
		/// version notice tells whose game is older. B (refresh) is taken before the close it
		/// would also cause.
		/// </summary>
		protected override bool OnWidgetEvent(LibsUiLegacy.IViewMgr viewMgr, object sender, UnaWidgets.WidgetEvent widgetEvent)
		{
			if (widgetEvent == UnaWidgets.WidgetEvent.Close)
			{
				return m_state == State.BeginFind;
			}
			if (widgetEvent != UnaWidgets.WidgetEvent.Execute)
			{
				return false;
			}
			AvailableNetworkSession session = m_state == State.SelectGame ? ListBox.Selected.Tag as AvailableNetworkSession : null;
			if (session == null)
			{
				return true;
			}
			ClassicardLib.Client.View.Game.GameSessionProperties properties = new ClassicardLib.Client.View.Game.GameSessionProperties(session.SessionProperties);
			if (!properties.IsCorrectVersion)
			{
				Push(viewMgr, new LibsUiLegacy.Dialogs.DlgOldVersion<GameBaseServices>(m_baseServices, properties.IsNewerVersion ?
					LibsUiLegacy.Dialogs.DlgOldVersion<GameBaseServices>.Reason.OldClient : LibsUiLegacy.Dialogs.DlgOldVersion<GameBaseServices>.Reason.OldServer), State.Wait, State.SelectGame);
			}
			else
			{
				Push(viewMgr, new LibsUiLegacy.Dialogs.ViewNetworkSessionJoin<GameBaseServices>(m_baseServices, ClassicardLib.Properties.Strings.TEXT_JOININGSESSION,
					ClassicardLib.Properties.Strings.TEXT_PLEASEWAIT, OnJoinResult, session), State.JoinInProgress, State.SelectGame);
			}
			return false;
		}

		/// <summary>
		/// The caption over the list and the buttons' hints under it.
		/// </summary>
		public override void Draw()
		{
			Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
			Microsoft.Xna.Framework.Graphics.Color color = new Microsoft.Xna.Framework.Graphics.Color(1.0f, 1.0f, 1.0f, ViewAlpha);
			spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteBlendMode.AlphaBlend);
			spriteBatch.DrawString(m_baseServices.TexMgr.FontBig, ClassicardLib.Properties.Strings.TEXT_AVAILABLESESSIONS, m_captionPos, color);
			Rectangle rect = ListBox.ActualScreenSpaceRect;
			int x = rect.X;
			LibsUi.ButtonTexture[] buttons = { LibsUi.ButtonTexture.A, LibsUi.ButtonTexture.B, LibsUi.ButtonTexture.Back };
			string[] texts = { ClassicardLib.Properties.Strings.TEXT_JOINGAME, ClassicardLib.Properties.Strings.TEXT_REFRESH, ClassicardLib.Properties.Strings.TEXT_BACK };
			for (int i = 0; i < buttons.Length; i++)
			{
				spriteBatch.Draw(m_baseServices.UITexMgr.ControllerButton(buttons[i]), new Rectangle(x, rect.Bottom + 16, BUTTON_SIZE, BUTTON_SIZE), color);
				x += BUTTON_SIZE + 8;
				spriteBatch.DrawString(m_baseServices.TexMgr.FontSmall, texts[i], new Vector2(x, rect.Bottom + 19), color);
				x += (int)m_baseServices.TexMgr.FontSmall.MeasureString(texts[i]).X + BUTTON_SIZE;
			}
			spriteBatch.End();
			base.Draw();
		}

		public override void Dispose()
		{
			if (m_sessions != null)
			{
				m_sessions.Dispose();
				m_sessions = null;
			}

			if (m_session != null)
			{
				m_session.Dispose();
				m_session = null;
			}
			base.Dispose();
		}

		public override void OnButtonStatusChanged(LibsUi.Legacy.IViewMgr viewMgr, UnaInput.VirtualButtons btn, bool bPressed)
		{
			if (m_state == State.SelectGame &&
					btn == UnaInput.VirtualButtons.B && 
					bPressed == true)
			{
				m_state = State.BeginFind;
			}
			base.OnButtonStatusChanged(viewMgr, btn, bPressed);
		}

		private void OnFindResult(object result)
		{
			m_state = State.FindFailed;
			if (result != null)
			{
				m_sessions = (AvailableNetworkSessionCollection)result;
				m_state = State.FindCompleted;
			}
		}

		private void OnJoinResult(object result)
		{
			m_state = State.JoinFailed;
			if (result != null)
			{
				m_session = (NetworkSession)result;
				m_state = State.JoinCompleted;
			}
		}
	}
}
