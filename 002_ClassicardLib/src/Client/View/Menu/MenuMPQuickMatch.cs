using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.Audio.Concepts;
using Libs.Net.Simulator;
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

		AvailableNetworkSessionCollection m_sessions;
		NetworkSession m_session;
		State m_state;

		NetworkSessionType m_sessionType;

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

		/// <summary>
		/// The base is disposed first, then the joined session and the session list, each nulled so
		/// a second Dispose does nothing.
		/// </summary>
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

		void OnFindResult(object result)
		{
			// A null result means the search failed; anything else is taken to be a session
			// collection.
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

		void ReceiveJoinResult(object result)
		{
			// A null result means the join failed.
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
