/*
 * The score board: the teams it scores, plus a Tag slot.
 */
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface IScoreBoard
	{
		IConstArray<ITeam> Teams					{ get; }
		object Tag									{ get; set; }
	}
}
