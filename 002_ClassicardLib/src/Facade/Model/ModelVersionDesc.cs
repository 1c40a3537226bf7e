using ClassicardLib.Properties;

namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// Names a model version for the player, e.g. in the session browser and the menu's corner.
	/// </summary>
	public class ModelVersionDesc
	{
		public static string Get(int modelVersion)
		{
			return "v" + modelVersion;
		}
	}
}
