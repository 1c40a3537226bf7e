/*
 * A growable BidType array that appends or replaces its contents from plain arrays; the bidding
 * code fills allowedBids with it.
 */
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public class DynamicBidArray : DynamicArray<BidType>
	{
		public DynamicBidArray(int capacity) : base(capacity)
		{
		}

		public void Add(BidType[] array) { Add(array, array.Length); }
		public void Copy(BidType[] array) { Copy(array, array.Length); }

		/// <summary>
		/// Adds the first length bids of the array.
		/// </summary>
		public void Add(BidType[] array, int length)
		{
			for (int i = 0; i < length; i++)
			{
				Add(array[i]);
			}
		}

		/// <summary>
		/// Clears first, so a length of 0 leaves the array empty.
		/// </summary>
		public void Copy(BidType[] array, int length)
		{
			Clear();
			Add(array, length);
		}
	}
}
