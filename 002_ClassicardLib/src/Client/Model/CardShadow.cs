/*
 * A client card with no state of its own, built through CardBase's shadow-only constructor.
 */
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class CardShadow : CardBase
    {
        public CardShadow()
            : base(Libs.Net.Shadow.ShadowConstructorOnly.INSTANCE)
        {
        }

    }
}
