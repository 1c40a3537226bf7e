using ClassicardLib.Properties;

namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// Holds no members.
	/// </summary>
	public class ModelVersionDesc
	{
	}
}
