/*
 * A computer player that answers card, suit and bid commands for a seat; SelectCards fills
 * selectedCards, and NewInstance creates another brain.
 */
using ClassicardLib.Facade.Model;
using Libs.Util.Container;

namespace ClassicardLib.Server.Net
{
	internal interface IAIBrain
	{
		void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards);
		void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd);
		void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd);
		IAIBrain NewInstance();
	}
}
