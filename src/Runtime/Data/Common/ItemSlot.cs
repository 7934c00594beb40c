/*
 * A serializable slot that holds one item plus permanent and temporary lock flags, and implements
 * IItemSlot by forwarding to its own properties. Unity serializes only the item field here,
 * because the lock flags are auto-properties. A slot counts as empty when its item count is zero,
 * and it is usable only when neither lock is set.
 */
using System;
using Undying.Inventory;
using Undying.Item;
using UnityEngine;

namespace Undying
{
    /// <summary>
    /// 包含一个物品和锁定状态的物品槽
    /// 
    /// 当数量为0时，视为空物品槽。
    /// </summary>
    [Serializable]
    public class ItemSlot : IEquatable<ItemSlot>, IItemSlot
    {
        [SerializeField] private ItemInfo item;
        public ItemInfo Item => item;
        public bool IsEmpty => item.count == 0;
        /// <summary>
        /// A slot holding ItemInfo.Null reports an empty string as its id.
        /// </summary>
        public string ItemId => item.Equals(ItemInfo.Null) ? "" : item.itemId;
        public int Count => item.count;
        public float Endurance => item.endurance;

        /// <summary>
        /// 是否被永久锁定
        /// </summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// 是否被临时锁定(不允许序列化)
        /// </summary>
        public bool IsTempLocked { get; private set; }

        /// <summary>
        /// 设置物品。数量为0时设置为空槽。
        /// </summary>
        public void SetItem(ItemInfo item)
        {
            // No checks are made, so storing an item with count 0 leaves the slot empty.
            this.item = item;
        }

        public bool IsItem(ItemInfo otherItem)
        {
            return item.Equals(otherItem);
        }

        public bool Equals(ItemSlot other)
        {
            // IsLocked is not compared, so two slots that differ only in their permanent lock are
            // equal.
            return item.Equals(other.item) && IsTempLocked == other.IsTempLocked;
        }

        public override bool Equals(object obj)
        {
            return obj is ItemSlot other && Equals(other);
        }

        public void SetLock(bool value)
        {
            IsLocked = value;
        }

        public void SetTempLock(bool value)
        {
            IsTempLocked = value;
        }

        public int GetCount()
        {
            return Count;
        }

        /// <summary>
        /// 是否可被使用
        /// </summary>
        public bool IsAvailable()
        {
            return !IsLocked && !IsTempLocked;
        }

        public string GetItemId()
        {
            return ItemId;
        }

        public ItemInfo GetItem()
        {
            return item;
        }

        /// <summary>
        /// This is an explicit implementation because the IsEmpty property already uses that name
        /// in this class.
        /// </summary>
        bool IItemSlot.IsEmpty()
        {
            return IsEmpty;
        }

        public float GetEndurance()
        {
            return Endurance;
        }
    }
}
