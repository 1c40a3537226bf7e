using System;

using Libs.Util;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Wraps an AI brain so that its failures cannot stall the game. A brain that throws, or
	/// whose last answer was refused, is replaced by a fresh instance, and the command is answered
	/// by the default brain instead.
	/// </summary>
	internal class AIBrainFirewall : IAIBrain
	{
		IAIBrain m_brain;
		IAIBrain m_brainDefault;

		/// <param name="brainDefault">Gives the legal answer when the brain fails.</param>
		public AIBrainFirewall(IAIBrain brain, IAIBrain brainDefault)
		{
			m_brain = brain;
			m_brainDefault = brainDefault;
		}

		#region IAIBrain Members

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			try
			{
				try
				{
					if (!cmd.SYS_HasBeenAskedBefore)
					{
						selectedCards.Clear();
						m_brain.SelectCards(game, playerIdx, cmd, selectedCards);
						AnswerCards(cmd, selectedCards);
					}
					else
					{
						throw new SystemException("The brain provided an invalid answer last time.");
					}
				}
				catch (SystemException)
				{
					m_brain = m_brain.NewInstance();

					selectedCards.Clear();
					m_brainDefault.SelectCards(game, playerIdx, cmd, selectedCards);
					AnswerCards(cmd, selectedCards);
				}
			}
			catch (SystemException)
			{
			}
		}

		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			try
			{
				try
				{
					if (!cmd.SYS_HasBeenAskedBefore)
					{
						m_brain.SelectBid(game, playerIdx, cmd);
					}
					else
					{
						throw new SystemException("The brain provided an invalid answer last time.");
					}
				}
				catch (SystemException)
				{
					m_brain = m_brain.NewInstance();

					m_brainDefault.SelectBid(game, playerIdx, cmd);
				}
			}
			catch (SystemException)
			{
			}
		}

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

		/// <summary>
		/// A new firewall around a new instance of the brain.
		/// </summary>
		public IAIBrain NewInstance()
		{
			return new AIBrainFirewall(m_brain.NewInstance(), m_brainDefault);
		}

		#endregion

		/// <summary>
		/// Sends the chosen cards, unless the brain already answered (for example by passing).
		/// </summary>
		static void AnswerCards(ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			if (!cmd.IsAnswered)
			{
				int[] cardIds = new int[selectedCards.Count];
				for (int i = 0; i < cardIds.Length; i++)
				{
					cardIds[i] = selectedCards[i];
				}
				cmd.SelectCards(cardIds);
			}
		}
	}
}
