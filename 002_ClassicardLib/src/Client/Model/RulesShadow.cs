/*
 * A client-side rules object made with the base's shadow-only constructor; its one public method
 * passes an event id and a connection id on to SendOnRuleEvent.
 */
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
	public class RulesShadow : RulesBase
	{
		#region Constructors

		public RulesShadow()
			: base(ShadowConstructorOnly.Default)
		{
		}
		#endregion

		public void ProxiedSendOnRuleEvent(int eventId, byte connId)
		{
			SendOnRuleEvent(eventId, connId);
		}
	}
}
