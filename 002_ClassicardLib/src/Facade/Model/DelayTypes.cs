namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The pauses a rule set makes, each as long as ClassicardLib.Config says.
	/// </summary>
	public enum DelayTypes
	{
		AIThinkDelay = 0,
		TrickDelay,
		EndRoundDelay,
		CardDealingDelay
	}
}
