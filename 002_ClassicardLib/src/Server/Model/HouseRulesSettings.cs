using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using ShadowConstructorOnly = Libs.Net.Shadow.ShadowConstructorOnly;

using Libs.Net;
using Libs.Net.Concepts.Shared;

namespace ClassicardLib.Server.Model
{
	public class HouseRulesSettings : HouseRulesSettingsBase, IGameState
	{
		public HouseRulesSettings(ShadowConstructorOnly v) :
		base(v)
		{
			// Runs right after the base shadow constructor, so a new settings object never carries
			// unset values.
			SetToDefaults();
		}
	}
}
