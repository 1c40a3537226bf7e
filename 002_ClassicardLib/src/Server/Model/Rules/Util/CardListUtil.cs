using ClassicardLib.Facade.Model;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public partial class CardListUtil
	{
		/// <summary>
		/// Shorthand for the overload with true.
		/// </summary>
		public static void MarkCardsAsSelectable(IConstArray<ICardEx> cardList)
		{
			MarkCardsAsSelectable(cardList, true);
		}
	}
}
