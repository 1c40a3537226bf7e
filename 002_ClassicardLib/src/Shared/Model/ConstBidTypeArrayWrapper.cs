using Libs.Net.Shadow;
using Libs.Util.Container;
using ClassicardLib.Shared.Extensions;

namespace ClassicardLib.Shared.Model
{
    public partial class ConstBidTypeArrayWrapper
    {
        /// <summary>
        /// Wraps the given array without copying it, so later changes to that array show through.
        /// </summary>
        public ConstBidTypeArrayWrapper(IConstArray<int> array)
        {
            m_array = array;
        }

        /// <param name="array">The new array</param>
        public void Update(IConstArray<int> array)
        {
            // Replaces the wrapped array; the wrapper keeps no data of its own, so callers see the
            // new content at once.
            m_array = array;
        }
    }
}
