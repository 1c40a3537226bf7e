/*
 * Runs a quick match as a state machine that advances one step per Update. It pushes a find
 * dialog, picks the first session found with an open public slot, pushes a join dialog for it, and
 * then pushes the game with the joined session. The dialogs report back through OnFindResult and
 * ReceiveJoinResult, which only store the result and set the next state; Update acts on it in a
 * later frame. Every pushed view is remembered in m_view, and the waiting states close this view
 * once that view is gone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.Render;

using ClassicardLib.Client.View.Game;
using ClassicardLib.Shared.Model;

using p = ClassicardLib.Properties.Strings;

using ClassicardLib.Facade.Model;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	public partial class MenuMPQuickMatch : ViewMenu
	{
		/// <summary>
		/// Find, FindCompleted, NoSessionsFound, the failed states and JoinCompleted each act once
		/// and move on. FindInProgress, JoinInProgress and Menu wait for the last pushed view.
		/// Close closes this view, and Closed has no case, so nothing more happens.
		/// </summary>
		enum State
		{
			Find,
			FindInProgress,
			FindFailed,
			FindCompleted,
			JoinInProgress,
			JoinFailed,
			JoinCompleted,
			NoSessionsFound,
			Menu,
			Close,
			Closed,
		}

		/// <summary>
		/// Set by OnFindResult; disposed here if still held.
		/// </summary>
		AvailableNetworkSessionCollection m_sessions;
		/// <summary>
		/// The joined session; it is cleared once the game has been pushed with it, so Dispose only
		/// disposes a session the game never received.
		/// </summary>
		NetworkSession m_session;
		State m_state;

		NetworkSessionType m_sessionType;

		/// <summary>
		/// The game looked for; UNDEFINED finds any.
		/// </summary>
		RuleSet m_findRuleSet;

		/// <summary>
		/// The dialog or game pushed last; the next step waits until it has closed.
		/// </summary>
		IView m_view;

		public MenuMPQuickMatch
		(
			GameBaseServices baseServices,
			NetworkSessionType sessionType,
			RuleSet ruleset
		)
		: base(baseServices)
		{
			m_state = State.Find;
			m_sessionType = sessionType;
			m_findRuleSet = ruleset;
		}

		public override void Dispose()
		{
			base.Dispose();

			if (m_session != null)
			{
				m_session.Dispose();
				m_session = null;
			}

			if (m_sessions != null)
			{
				m_sessions.Dispose();
				m_sessions = null;
			}
		}

		public override void Draw() { }

		/// <summary>
		/// Finds the sessions of this model version and game, joins the first with room and
		/// enters its game; a failure or no session found is told in a dialog. Once the game or
		/// the dialog has closed, or the player has cancelled one, the quick match closes too.
		/// </summary>
		public override void Update(IViewMgr viewMgr)
		{
			switch (m_state)
			{
				case State.Find:
					// A new GameSessionProperties carries the current model version and no
					// variant. A RuleSet of UNDEFINED is left out of the search properties, so
					// sessions of any game match.
					GameSessionProperties properties = new GameSessionProperties();
					properties.RuleSet = m_findRuleSet;
					Push(viewMgr, new Libs.UI.Legacy.Dialogs.ViewNetworkSessionFind<GameBaseServices>(m_baseServices, p.TEXT_LOCATESESSIONS, p.TEXT_PLEASEWAIT,
						properties.SessionProperties, OnFindResult, new Libs.UI.Legacy.Dialogs.NetSessionConfig(Libs.Util.InputConfig.ControllingPlayer, m_sessionType, false)),
						State.FindInProgress);
					break;
				case State.FindCompleted:
					AvailableNetworkSession found = null;
					// Sessions are tried in the order the search returned them. A full session is
					// passed over, and if every session is full the search counts as having found
					// none.
					foreach (AvailableNetworkSession session in m_sessions)
					{
						if (session.OpenPublicGamerSlots > 0)
						{
							found = session;
							break;
						}
					}
					if (found != null)
					{
						Push(viewMgr, new Libs.UI.Legacy.Dialogs.ViewNetworkSessionJoin<GameBaseServices>(m_baseServices, p.TEXT_JOININGSESSION, p.TEXT_PLEASEWAIT,
							ReceiveJoinResult, found), State.JoinInProgress);
					}
					else
					{
						m_state = State.NoSessionsFound;
					}
					break;
				case State.NoSessionsFound:
					Push(viewMgr, new Libs.UI.Legacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, p.TEXT_NOSESSIONSCAPTION, p.TEXT_NOSESSIONSFOUND, string.Empty), State.Menu);
					break;
				case State.FindFailed:
					Push(viewMgr, new Libs.UI.Legacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, p.TEXT_FINDFAILEDCAPTION, p.TEXT_FINDFAILED, string.Empty), State.Menu);
					break;
				case State.JoinFailed:
					Push(viewMgr, new Libs.UI.Legacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, p.TEXT_JOINFAILEDCAPTION, p.TEXT_JOINFAILED, string.Empty), State.Menu);
					break;
				case State.JoinCompleted:
					// The game owns the session from now on.
					Push(viewMgr, new ViewGame(m_baseServices, Libs.Util.InputConfig.ControllingPlayer, m_session), State.Menu);
					m_session = null;
					break;
				case State.FindInProgress:
				case State.JoinInProgress:
				case State.Menu:
					// While no callback has moved the state on, the stored view disappearing (the
					// dialog cancelled, an info dialog dismissed or the game ended) leads to
					// Close.
					if (!viewMgr.Exists(m_view))
					{
						m_state = State.Close;
					}
					break;
				case State.Close:
					// Moving to Closed keeps the next Update from asking the view manager to close
					// this view again.
					viewMgr.Close(this);
					m_state = State.Closed;
					break;
			}
			base.Update(viewMgr);
		}

		/// <summary>
		/// Stores the view before pushing it, so the waiting states can check for it, and sets the
		/// state the next Update runs.
		/// </summary>
		void Push(IViewMgr viewMgr, IView view, State next)
		{
			m_view = view;
			m_state = next;
			viewMgr.Push(view);
		}

		/// <summary>
		/// This view shows no menu items; every menu event returns false.
		/// </summary>
		protected override bool OnMenuEvent
		(
			IViewMgr viewMgr,
			MenuList menu,
			MenuItem item,
			MenuEvent menuEvent
		)
		{
			return false;
		}

		/// <summary>
		/// A null result means the search failed; otherwise it is the collection of sessions found,
		/// kept for FindCompleted.
		/// </summary>
		void OnFindResult(object result)
		{
			if (result != null)
			{
				m_sessions = (AvailableNetworkSessionCollection)result;
				m_state = State.FindCompleted;
			}
			else
			{
				m_state = State.FindFailed;
			}
		}

		/// <summary>
		/// A null result means the join failed; otherwise it is the joined session, kept for
		/// JoinCompleted.
		/// </summary>
		void ReceiveJoinResult(object result)
		{
			if (result != null)
			{
				m_session = (NetworkSession)result;
				m_state = State.JoinCompleted;
			}
			else
			{
				m_state = State.JoinFailed;
			}
		}
	}
}
