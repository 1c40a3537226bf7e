/*
 * Whether the lowest or the highest score is best.
 */
namespace ClassicardLib.Facade.Model
{
	public enum PointSystem
	{
		LOWEST_IS_BEST = 0,
		HIGHEST_IS_BEST,
	}
}
