/*
 * A client team with no state of its own, built through TeamBase's shadow-only constructor.
 */
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class TeamShadow : TeamBase
    {
        public TeamShadow()
            : base(Libs.Net.Shadow.ShadowConstructorOnly.INSTANCE)
        {
        }
    }
}
