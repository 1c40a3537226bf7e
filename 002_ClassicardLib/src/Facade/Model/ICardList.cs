/*
 * A constant card array that also reports how many card groups it holds.
 */
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface ICardList : IConstArray<ICard>
	{
		int GroupCount								{ get; }
	}
}
