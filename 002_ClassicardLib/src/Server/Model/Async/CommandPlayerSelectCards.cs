using Libs.Util;
using Libs.Util.Container;
using Libs.Net.Serialization;

using ClassicardLib.Properties;
using ClassicardLib.Shared.Net;
using ClassicardLib.Facade.Net;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Async
{
	/// <summary>
	/// Server-side selection command, which also records whether the player passed.
	/// </summary>
	public class CommandPlayerSelectCards : CommandPlayerSelectCardsBase, IAsyncCommand, ICommandPlayerSelectCardsResult
	{
		#region Fields

		/// <summary>
		/// Upper limit on the number of cards a selection can hold.
		/// </summary>
		const int MAX_CARDS = 128;

		// access internals of manager
		IAyncManager m_mgr;
		IPlayerEx m_player;
		bool m_bPassed;

		#endregion

		#region ICommandPlayerSelectCards related

        /// <summary>
        /// Only sets the flag; this also locks the command through IsLocked.
        /// </summary>
        public override void SYS_AskAI()
        {
            AskAI = true;
        }

		#endregion

		#region ICommandPlayerSelectCardsResult Members

		public bool PlayerPassed
		{
			get { return m_bPassed; }
		}

		public IPlayerEx PlayerEx
		{
			get { return m_player; }
		}

		#endregion
	}
}
