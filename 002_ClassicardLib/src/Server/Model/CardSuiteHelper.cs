using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using Lib.Storage.Persistent;

namespace ClassicardLib.Server.Model
{
	public class CardSuiteHelper
	{
		// NOTE: Suites need to be ordered such that doing +1 on their indices cycles them.
		public static CardSuite[] Suites = new CardSuite[]
		{ 
			CardSuite.Spades, 
			CardSuite.Hearts, 
			CardSuite.Clubs, 
			CardSuite.Diamonds,
		};
	}
}
