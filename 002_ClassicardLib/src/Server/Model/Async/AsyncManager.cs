using System.Collections.Generic;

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
