/*
 * Why a suit is asked for; trump is the only reason.
 */
namespace ClassicardLib.Facade.Model
{
	public enum SuiteSelectReason
	{
		Trump = 0,
	}
}
