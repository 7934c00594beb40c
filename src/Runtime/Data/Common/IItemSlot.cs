/*
 * Read and write access to one slot's item, count and endurance, plus its permanent and temporary
 * lock states.
 */
using Undying.Item;

namespace Undying.Inventory
{
    public interface IItemSlot
    {
        bool IsLocked { get; }
        bool IsTempLocked { get; }
        bool IsAvailable();
        string GetItemId();
        int GetCount();
        float GetEndurance();
        ItemInfo GetItem();
        ItemInfo Item { get; }
        void SetItem(ItemInfo itemInfo);
        bool IsEmpty();
    }
}
