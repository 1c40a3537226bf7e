namespace ClassicardLib.Server.Model.Rules.Concepts
{
	// Note: For complex rule variants (e.g., individual rounded variants), this is where
	//       you might want to redefine the turn cycle response time limit value or how/
	//       when the prepare for play phase ends.
	// Note: Additionally, you may redefine card person allowed to play a card. But consider carefully
	//       whether you should because follow suite rules needs this definition, too.
	public class DoTurnCycle
	{
		private IGameWorld m_game;
		private int m_activePlayerIdx;
		private int m_turnCyclePlayerIdx;
	}
}
