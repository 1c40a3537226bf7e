/*
 * Server-side proxy for the bid selection command; it adds nothing to its base.
 */
namespace ClassicardLib.Server.Model.Async
{
	using Libs.Net.Shadow;

	/// <include file='ICommandPlayerSelectBidProxy.xdoc' path='ICommandPlayerSelectBidProxy/*'/>
	public class CommandPlayerSelectBidProxy : ProxyBase
	{
		public CommandPlayerSelectBidProxy()
		{
		}
	}
}
