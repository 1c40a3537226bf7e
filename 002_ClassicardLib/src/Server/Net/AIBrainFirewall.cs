using System;

using Libs.Util;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Wraps an AI brain so that its failures cannot stall the game.
	/// </summary>
	internal class AIBrainFirewall : IAIBrain
	{
		IAIBrain m_brain;

		#region IAIBrain Members

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			try
			{
				try
				{
					// A second request means the last answer was invalid, so the brain is replaced
					// instead of being trusted again.
					if (!cmd.SYS_HasBeenAskedBefore)
					{
						m_brain.SelectSuite(game, playerIdx, cmd);
					}
					else
					{
						throw new SystemException("The brain provided an invalid answer last time.");
					}
				}
				catch (SystemException)
				{
					// Generate a new brain, replaces current one perhaps not in a good shape afterwards
					m_brain = m_brain.NewInstance();

					// Clubs is the fallback answer from the new brain's branch.
					cmd.SelectSuite(CardSuite.Clubs);
				}
			}
			catch (SystemException)
			{
			}
		}

		#endregion
	}
}
