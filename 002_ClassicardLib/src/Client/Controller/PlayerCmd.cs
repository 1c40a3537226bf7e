using Libs.Util;
using Libs.Util.Input;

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
	}
}
