using Undying.Inventory;
using Undying.Item;

namespace Undying
{
    /// <summary>
    /// Sink for items. One incoming item may produce several references, for example when it is
    /// split across slots, so the result is an array.
    /// </summary>
    public interface IItemReceiver
    {
        /// <summary>
        /// Attempts to add the specified item to item receiver internal storage.
        /// </summary>
        /// <param name="item">The item to attempt to add to internal storage</param>
        /// <param name="result">Added itemReferences</param>
        /// <returns>True if successful, false otherwise.</returns>
        bool TryReceiveItem(ItemInfo item, out ItemReference[] result);
    }
}
