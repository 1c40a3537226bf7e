/*
 * Scoring order: ascending or descending.
 */
namespace ClassicardLib.Server.Model.Rules
{
	internal enum ScoringType
	{
		Ascending = 0,
		Descending
	}
}
