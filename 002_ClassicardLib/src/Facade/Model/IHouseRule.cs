/*
 * One house rule setting: the rule id and its chosen value id.
 */
namespace ClassicardLib.Facade.Model
{
	public interface IHouseRule
	{
		int Id										{ get; }
		int ValueId									{ get; }
		object Tag									{ get; set; }
	}
}
