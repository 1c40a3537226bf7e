/*
 * Client-side team manager, built only through its base's deserialization constructor.
 */
namespace ClassicardLib.Client.Model
{
    using Libs.Net.Shadow;
    using ClassicardLib.Shared.Model;

    public class TeamMgrShadow : TeamMgrBase
    {
        public TeamMgrShadow()
            : base(ShadowConstructorOnly.Void)
        {
        }
    }
}
