using Libs.Net.Shadow;

namespace ClassicardLib.Client.Model.Proxy
{
	/// <summary>
	/// This is a proxy for the award info manager. It has no members of its own.
	/// </summary>
	public class AwardInfoMgrProxy : ProxyBase
	{
	}
}
