/*
 * Proxy for the suite selection command; it adds nothing to ProxyBase.
 */
using Libs.Net;
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model.Async
{
	public class CommandPlayerSelectSuiteProxy : ProxyBase
	{
		public CommandPlayerSelectSuiteProxy() { }
	}
}
