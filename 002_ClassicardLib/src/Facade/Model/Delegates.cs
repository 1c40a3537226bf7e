/*
 * Handler signatures of the game model's events. Each passes the sender, and DOnRuleEvent instead
 * passes the rules, an event id and a byte connId.
 */
namespace ClassicardLib.Facade.Model
{
	public delegate void DOnShuffle(object sender);
	public delegate void DOnDeal(object sender);
	public delegate void DOnRoundEnd(object sender);
	public delegate void DOnTurnCycleEnd(object sender);
	public delegate void DOnMatchEnd(object sender);
	public delegate void DOnCardFromPlayer(object sender);
	public delegate void DOnCardToPile(object sender);
	public delegate void DOnRuleEvent(IRules rules, int eventId, byte connId);
}
