/*
 * Client copy of the house-rules settings, built only through the shadow-only base constructor.
 */
using Libs.Net.Shadow;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
	public class HouseRulesSettingsShadow : HouseRulesSettingsBase
	{
		public HouseRulesSettingsShadow() : base(ShadowConstructorOnly.Instance)
		{
		}
	}
}
