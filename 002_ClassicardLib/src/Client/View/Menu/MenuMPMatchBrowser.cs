using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using BeltaRo = BeltaRo;
using UnaInput = BeltaRo.Input;
using Libs.Util.Container;
using LibsUi = Libs.UI;
using LibsUiLegacyWidgets = Libs.UI.Legacy.Widgets;
using LibsFormsWidgets = Libs.UI.Forms.Widgets;
using LibsUiLegacy = Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Menu
{
	public partial class MenuMPMatchBrowser : LibsUiLegacy.ViewMenu2<GameBaseServices>
	{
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
