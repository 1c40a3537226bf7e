/*
 * A client-side score board that builds its base through the shadow-only constructor with
 * ShadowConstructorOnly.Default and adds no members of its own.
 */
using ClassicardLib.Shared.Model;
using Libs.Net.Concepts.Facade;
using Libs.Net.Shadow;
using Libs.Util.Container;

namespace ClassicardLib.Client.Model
{
    public class ScoreBoardShadow : ScoreBoardBase
    {
        #region ScoreBoardBase ctor

        public ScoreBoardShadow()
            : base(ShadowConstructorOnly.Default)
        {
        }

        #endregion
    }
}
