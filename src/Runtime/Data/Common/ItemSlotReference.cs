/*
 * A value-type address of one slot, made of a container and an index, that reads the slot from the
 * container and sends writes back through SetSlotItem. GetItemReference turns the slot's current
 * item into an ItemReference to the same container.
 */
using System;
using Undying.Item;

namespace Undying.Inventory
{
    public struct ItemSlotReference : IEquatable<ItemSlotReference>
    {
        public static ItemSlotReference Null;

        public readonly ISlotContainer slotContainer; //不应为null
        public readonly int SlotIndex;
        public int Count => GetItemSlot().GetCount();
        public string ItemId => GetItemSlot().GetItemId();

        public ItemSlotReference(ISlotContainer slotContainer, int index)
        {
            this.slotContainer = slotContainer ?? throw new Exception("物品插槽容器不应为空");
            this.SlotIndex = index;
        }

        /// <summary>
        /// 返回的Slot应当只读，不要尝试对其进行修改
        /// </summary>
        public IItemSlot GetItemSlot()
        {
            // The constructor rejects a null container, but default instances and Null have none,
            // so a new ItemSlot is returned for them.
            if (slotContainer == null)
            {
                return new ItemSlot();
            }

            return slotContainer.GetSlot(SlotIndex);
        }

        public void SetItem(ItemInfo itemInfo)
        {
            slotContainer.SetSlotItem(this, itemInfo);
        }

        public ItemReference GetItemReference()
        {
            var item = GetItemSlot().GetItem();
            // A slot holding ItemInfo.Null gives ItemReference.Null instead of a reference.
            if (item.Equals(ItemInfo.Null))
            {
                return ItemReference.Null;
            }

            return ItemReference.CreateItemReference(slotContainer, item.serializableGuid);
        }

        public bool Equals(ItemSlotReference other)
        {
            // Containers are compared by reference, which is what == does on interface types.
            return slotContainer == other.slotContainer && SlotIndex == other.SlotIndex;
        }
    }
}
