using System.Collections.Generic;
using Undying.Item;

namespace Undying.Inventory
{
    /// <summary>
    /// Container made of indexed slots. ChangeBegin pairs with Recover, which restores lock and
    /// temp-lock states and item references.
    /// </summary>
    public interface ISlotContainer : IItemContainer
    {
        void ChangeBegin();
        IItemSlot GetSlot(int index);

        /// <summary>
        /// Set the item to target slot if ItemSlotReference is in current container.
        /// </summary>
        void SetSlotItem(ItemSlotReference slotReference, ItemInfo itemInfo);

        /// <summary>
        /// Recover lock,temp lock state and change item reference.
        /// </summary>
        void Recover();

        int GetSlotCount();
        void ClearSlot(ItemSlotReference slotReference);
        bool TryProvideItemAtSlot(ItemSlotReference slotRef, int count, out ItemInfo item);

        /// <summary>
        /// Providing an itemId in case that receiver has to check the itemId for filter before transaction.
        /// </summary>
        /// <returns>True if received</returns>
        bool TryReceiveItemAt(ItemInfo item, int slotIndex, out ItemReference itemRef);

        /// <summary>
        /// Maximum count one slot can hold for this itemId. GetFreeSpaceToStore builds on it.
        /// </summary>
        int GetStackCount(string itemId);
        IEnumerable<ItemSlotReference> GetAllSlotReference();
    }

    /// <summary>
    /// IItemSlot runtime type should be T to avoid implicit explicit conversion
    /// </summary>
    public interface ISlotContainer<T> : ISlotContainer, IItemContainer, IItemProvider, IItemReceiver
        where T : IItemSlot
    {
        /// <summary>
        /// Returns the slot already typed as T, so callers need no cast.
        /// </summary>
        T GetSlotStrongType(int index);
        void ChangeBegin(List<T> data = null);
        void Recover(List<T> data = null);
    }
}
