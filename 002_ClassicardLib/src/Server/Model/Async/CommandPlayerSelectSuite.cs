using Libs.Net;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Async
{
	public class CommandPlayerSelectSuite : CommandPlayerSelectSuiteBase, IAsyncCommand, ICommandPlayerSelectSuiteResult
	{
		IAyncManager m_mgr;
		IPlayerEx m_player;
		CardSuite m_suite;

		/// <summary>
		/// Required for proxy. 
		/// </summary>
		/// <param name="v"></param>
		public CommandPlayerSelectSuite(Libs.Net.Shadow.ShadowConstructorOnly v)
		: base(v) { }

		public CommandPlayerSelectSuite
		(
			IAyncManager mgr,
			IAsyncCommandSender sender,
			IPlayerEx player,
			SuiteSelectReason reason
		)
		: base(player, reason)
		{
			m_mgr = mgr;
			m_player = player;
			// The command is registered with the manager as soon as it is built.
			m_mgr.Execute(this, sender);
		}

		// Called on server when client answered us.
		public override void SelectSuite(CardSuite suite)
		{
			// Only the first answer counts; later ones are ignored so Completed is reported once.
			if (!IsAnswered)
			{
				IsAnswered = true;
				m_suite = suite;
				m_mgr.Completed(this);
			}
		}

		/// <summary>
		/// A client's answer: ignored when it answers an older version of the command or the
		/// command is locked (answered, or handed to the AI).
		/// </summary>
		public void SelectSuite(int commandVersion, CardSuite suite)
		{
			if (commandVersion == CommandVersion && !IsLocked)
			{
				SelectSuite(suite);
			}
		}

		// Called internally by CommandPlayerSelectSuiteBase on Timeout
		public override void SYS_AskAI()
		{
			// Only sets the flag; the AI answer itself is made elsewhere.
			AskAI = true;
		}

		public IPlayerEx PlayerEx { get { return m_player; } }

		public CardSuite Suite { get { return m_suite; } }
	}
}
