using System.Collections.Generic;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Async
{
	/// <summary>
	/// This queues async commands together with their senders and stamps each command with a
	/// version number.
	/// </summary>
	public class AsyncManager : IAyncManager
	{
		private class CommandRecord
		{
			public CommandRecord(IAsyncCommand cmd, IAsyncCommandSender sender)
			{
                this.cmd = cmd;
                this.sender = sender;
			}

			public IAsyncCommand cmd = null;
			public IAsyncCommandSender sender = null;
		}

		List<CommandRecord> m_list = null;        

		//---------------------------------------------

		ISendCommand m_send = null;
        int m_commandVersion = 0;

		/// <summary>
		/// Commands meant for a player (ICommand) go to it through send.
		/// </summary>
		public AsyncManager(ISendCommand send)
		{
			m_send = send;
			m_list = new List<CommandRecord>();
		}

		/// <summary>
		/// Stamps the command with a new version and waits for it to complete; a command for a
		/// player is sent to that player.
		/// </summary>
		public void Execute(IAsyncCommand cmd, IAsyncCommandSender sender)
		{
			cmd.CommandVersion = NewCommandVersion();
			m_list.Add(new CommandRecord(cmd, sender));

			ICommand command = cmd as ICommand;
			if (command != null)
			{
				m_send.SendCommand(command.PlayerId, command);
			}
		}

		/// <summary>
		/// Takes a command back from its player and tells its sender. A command that is not
		/// waiting (already completed) is ignored.
		/// </summary>
		public void Completed(IAsyncCommand cmd)
		{
			CommandRecord record = m_list.Find(r => r.cmd == cmd);
			if (record == null)
			{
				return;
			}
			m_list.Remove(record);

			ICommand command = cmd as ICommand;
			if (command != null)
			{
				m_send.RemoveCommand(command.PlayerId, command);
			}
			record.sender.OnCommandCompleted(cmd);
		}

        /// <summary>
        /// The counter goes back to 0 when it reaches int.MaxValue instead of overflowing. Version
        /// numbers therefore run from 1 up to int.MaxValue minus 1, and then 0 comes next.
        /// </summary>
        int NewCommandVersion()
        {
            m_commandVersion++;
            if (m_commandVersion >= int.MaxValue)
                m_commandVersion = 0;
            return m_commandVersion;
        }

	} //cls
} //ns
