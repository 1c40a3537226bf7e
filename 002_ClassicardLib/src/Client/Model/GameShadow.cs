/*
 * A client-side game world built through the shadow-only base constructor. Its three public
 * methods forward to the base's SendOnRoundEnd, SendOnTurnCycleEnd and SendOnMatchEnd, so code
 * outside the class can raise those notifications.
 */
using ClassicardLib.Shared.Model;
using Libs.Net.Shadow;
using System.Diagnostics.CodeAnalysis;

namespace ClassicardLib.Client.Model
{
    public class GameShadow : GameWorldBase
    {
        #region GameWorldBase ctor

        public GameShadow()
            : base(ShadowConstructorOnly.Default)
        {
        }

        #endregion

        public void ProxiedSendOnRoundEnd()
        {
            SendOnRoundEnd();
        }

        public void ProxiedSendOnTurnCycleEnd()
        {
            SendOnTurnCycleEnd();
        }

        public void ProxiedSendOnMatchEnd()
        {
            SendOnMatchEnd();
        }
    }
}
