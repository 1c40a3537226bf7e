/*
 * A client-side trick list that builds its base through the shadow-only constructor with
 * ShadowConstructorOnly.Default and adds no members of its own.
 */
using ClassicardLib.Client.View;
using ClassicardLib.Server.Net;
using ClassicardLib.Shared.Model;
using Libs.Net.Shadow;
using Libs.Util.Container;

namespace ClassicardLib.Client.Model
{
    public class TricksShadow : TricksBase
    {
        #region TricksBase ctor

        public TricksShadow()
            : base(ShadowConstructorOnly.Default)
        {
        }

        #endregion
    }
}
