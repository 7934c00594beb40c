using System.Collections.Generic;
using Undying.Inventory;
using Undying.Item;

namespace Undying
{
    /// <summary>
    /// Source of items. References from GetAllItemReference may point at empty slots, so a returned
    /// reference can hold no item. The itemId overload may hand out fewer than requested. The
    /// ItemReference overload looks up one specific item. GetCanProvideCount reports the most the
    /// itemId overload could supply.
    /// </summary>
    public interface IItemProvider
    {
        /// <summary>
        /// Provides a list of all instantiated item references.
        /// This includes both occupied and empty item slots.
        /// </summary>
        IEnumerable<ItemReference> GetAllItemReference();

        /// <summary>
        /// Attempts to provide the item with the item id.
        /// If the id matches,reduce the count and return that item.
        /// </summary>
        /// <param name="itemId">The id of the item to provide provide. If the provider doesn't provide that type of item, don't attempt to provide it.</param>
        /// <param name="count">>Provide equal or less than the count.</param>
        /// <param name="item">item provided,item count will be addition to itemInfo count.</param>
        /// <returns>True if can provide,false otherwise</returns>
        bool TryProvideItem(string itemId, int count, out ItemInfo item);

        /// <summary>
        /// Attempts to provide a specific item referenced by an ItemReference.
        /// If the item provider can find the item in its internal storage, it should provide that item
        /// </summary>
        /// <param name="itemRef">A reference to the item to provide.</param>
        /// <param name="item">The item provided.</param>
        /// <returns>True if successful, false otherwise.</returns>
        bool TryProvideItem(ItemReference itemRef, out ItemInfo item);

        /// <summary>
        /// Returns how much of the supplied item ID can be provided by this container.
        /// </summary>
        /// <param name="itemId">The item ID to transfer.</param>
        /// <returns>The amount of the item ID that can be transferred.</returns>
        int GetCanProvideCount(string itemId);
    }
}
