using Libs.Util;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.View;
using ClassicardLib.Shared.Model;
using ClassicardLib.Shared.Net;
using ClassicardLib.Server.Net;

namespace ClassicardLib.Client.Model
{
	/// <summary>
	/// Passes through to the server for its information.
	/// </summary>
	public class ServerInfo
	{
	
		#region Static Members

		/// <summary>
		/// The cast assumes that the server info object implements ISupportedRuleSets; otherwise it
		/// throws.
		/// </summary>
		static public ISupportedRuleSets GetSupportedRuleSets()
		{
			return (ISupportedRuleSets)TheServer.GetServerInfoObject();
		}
		#endregion
	}
}
