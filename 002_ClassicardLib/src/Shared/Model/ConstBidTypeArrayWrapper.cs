using Libs.Net.Shadow;
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model
{
    /// <summary>
    /// Shows an array of bids kept as ints as an array of BidType.
    /// </summary>
    public partial class ConstBidTypeArrayWrapper : IConstArray<BidType>
    {
        IConstArray<int> m_array;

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

        public int Count
        {
            get { return m_array.Count; }
        }

        public BidType this[int index]
        {
            get { return (BidType)m_array[index]; }
        }
    }
}
