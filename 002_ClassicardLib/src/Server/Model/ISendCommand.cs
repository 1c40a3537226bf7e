/*
 * Sends a command to a player by id, or withdraws it.
 */
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	public interface ISendCommand
	{
		void SendCommand(int playerId, ICommand command);
		void RemoveCommand(int playerId, ICommand command);
	}
}
