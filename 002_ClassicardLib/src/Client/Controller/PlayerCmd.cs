using Libs.Util;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Controller
{
	/// <summary>
	/// Keeps the player together with the last command sent and its version number.
	/// </summary>
	public class PlayerCmd
	{
		IPlayer m_player;
		ICommand m_lastCmd;
		int m_lastCmdVersion;

		public PlayerCmd(IPlayer player)
		{
			m_player = player;
		}

		/// <summary>
		/// The player's command that still waits for this client's answer: null when there is
		/// none, when it is locked (answered, or handed to the AI) or when this client has already
		/// answered that version and the server has not yet taken the command back.
		/// </summary>
		public ICommand PendingCmd
		{
			get
			{
				ICommand cmd = m_player.GetPendingCommand();
				if (cmd == null || cmd.IsLocked || (cmd == m_lastCmd && cmd.CommandVersion == m_lastCmdVersion))
				{
					return null;
				}
				return cmd;
			}
		}

		/// <summary>
		/// Notes the command as answered; call it when sending the answer, so the same version is
		/// not offered again.
		/// </summary>
		public void Answered(ICommand cmd)
		{
			m_lastCmd = cmd;
			m_lastCmdVersion = cmd.CommandVersion;
		}
	}
}
