/*
 * Client copy of a card list, created empty through the shadow-only base constructor.
 */
using Libs.Net.Shadow;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
	public class CardListShadow : CardListBase
	{
		public CardListShadow() : base(ShadowConstructorOnly.Instance)
		{
		}
	}
}
