/*
 * Lets a house rule be built without arguments, through HouseRuleBase's shadow constructor.
 */
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using Libs.Util;

namespace ClassicardLib.Client.Model
{
	public class HouseRuleShadow : HouseRuleBase
	{
		public HouseRuleShadow() : base(default(Libs.Net.Shadow.ShadowConstructorOnly)) { }
	}
}
