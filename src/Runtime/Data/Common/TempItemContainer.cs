/*
 * A dictionary-backed item container keyed by Guid. Items are added through AddItem and read
 * through ItemReference handles, whose Guid string is turned back into a Guid with Guid.Parse. It
 * can look up items and change their id, endurance and mutable properties. Its transfer, listing,
 * temporary-lock, dirty-flag and single-property members throw NotSupportedException. Because
 * SetTempLock throws, Lock and Unlock on a reference to this container throw too. IsDirty is never
 * set and stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Undying.Item;

namespace Undying.Inventory
{
    public class TempItemContainer : IItemContainer
    {
        /// <summary>
        /// Lookups by reference use these keys, while GetItemReference matches each item's
        /// serializableGuid, so a reference found there resolves through GetItemInfo only when
        /// AddItem used that same Guid as the key.
        /// </summary>
        private Dictionary<Guid, ItemInfo> itemMap;

        public TempItemContainer()
        {
            itemMap = new Dictionary<Guid, ItemInfo>();
        }

        public void AddItem(Guid id, ItemInfo item)
        {
            // Dictionary.Add throws ArgumentException if the Guid is already present.
            itemMap.Add(id, item);
        }

        public void ChangeItemEndurance(ItemReference itemRef, float enduranceDelta)
        {
        }

        public void SetItemEndurance(ItemReference itemRef, float endurance)
        {
            // Guid.Parse throws on a null or malformed string, so ItemReference.Null cannot be
            // passed here.
            var guid = Guid.Parse(itemRef.Guid);
            if (itemMap.TryGetValue(guid, out var value))
            {
                value.endurance = endurance;
                // The changed value is stored back under its key, which keeps the change even when
                // ItemInfo is a value type.
                itemMap[guid] = value;
            }
        }

        public ItemInfo GetItemInfo(ItemReference itemRef)
        {
            var guid = Guid.Parse(itemRef.Guid);
            if (itemMap.TryGetValue(guid, out var value))
            {
                return value;
            }

            // An unknown guid gives ItemInfo.Null rather than throwing.
            return ItemInfo.Null;
        }

        public ItemReference GetItemReference(Guid guid)
        {
            // This is a linear scan over all items that compares each item's serializableGuid, not
            // the map key.
            foreach (var item in itemMap)
            {
                if (item.Value.serializableGuid == guid)
                {
                    return ItemReference.CreateItemReference(this, guid);
                }
            }

            return ItemReference.Null;
        }

        public void SetItemId(ItemReference itemRef, string itemId)
        {
            var guid = Guid.Parse(itemRef.Guid);
            if (itemMap.TryGetValue(guid, out var value))
            {
                value.itemId = itemId;
                itemMap[guid] = value;
            }
        }

        public void UpdateEndurance(uint timeStamp, float globalRate)
        {
        }

        public void ChangeItemCount(ItemReference itemRef, int countDelta)
        {
        }

        public void SetMutableProperties(ItemReference itemRef, List<PropertyData> properties)
        {
            var guid = Guid.Parse(itemRef.Guid);
            if (itemMap.TryGetValue(guid, out var value))
            {
                // ToList stores a separate list, so later edits to the caller's list do not reach
                // the stored item, and a null list throws.
                value.mutableProperties = properties.ToList();
                itemMap[guid] = value;
            }
        }

        public bool CheckItemReferenceAvailable(ItemReference itemRef)
        {
            // Every reference is reported as available, so ItemReference.IsValid is true whenever
            // its container is this one.
            return true;
        }

        public void SetItemTimeStamp(ItemReference itemRef, uint timeStamp)
        {
        }

        public int GetCanReceiveCount(string itemId)
        {
            throw new NotSupportedException();
        }

        public ItemInfo[] GetAllItem()
        {
            throw new NotSupportedException();
        }

        public void GetAllItemsNoAlloc(List<ItemInfo> list)
        {
            throw new NotSupportedException();
        }

        public bool TryReceiveItem(ItemInfo itemInfo, out ItemReference[] result)
        {
            throw new NotSupportedException();
        }

        public bool TryProvideItem(string itemId, int count, out ItemInfo item)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<ItemReference> GetAllItemReference()
        {
            throw new NotSupportedException();
        }

        public bool HasEmptySlot()
        {
            throw new NotSupportedException();
        }

        public void SetTempLock(string guid, bool lockState)
        {
            throw new NotSupportedException();
        }

        public bool IsEmpty()
        {
            return itemMap.Count == 0;
        }

        public bool IsDirty { get; }

        public void ClearDirtyFlag()
        {
            throw new NotSupportedException();
        }

        public void MarkDirty()
        {
            throw new NotSupportedException();
        }

        public void SetMutablePropertyValue(ItemReference itemReference, string propertyKey, Property value)
        {
            throw new NotSupportedException();
        }

        public bool TryProvideItem(ItemReference itemRef, out ItemInfo item)
        {
            throw new NotSupportedException();
        }

        public int GetCanProvideCount(string itemId)
        {
            throw new NotSupportedException();
        }

        public ItemReference GetOneItemItemReference()
        {
            if (itemMap.Values.Count > 0)
                return ItemReference.CreateItemReference(this, itemMap.Values.ToArray()[0].Guid);
            return ItemReference.Null;
        }
    }
}
