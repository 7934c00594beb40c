/*
 * A value-type handle that pairs a container with an item's guid string and forwards every read
 * and change to that container, which finds the item through this handle. The handle holds no item
 * data, so ItemId, Count and Endurance each run a fresh container lookup and show the item's
 * current state. ItemSlotReference builds these handles through CreateItemReference, and
 * TempItemContainer turns the Guid string back into a Guid with Guid.Parse. A default instance,
 * the same as Null, has no container.
 */
using System;
using Undying.Item;
using Unity.SerializableGuid;
using UnityEngine;

namespace Undying.Inventory
{
    /// <summary>
    /// ItemReference允许直接对物品信息进行修改，
    /// 推荐使用此方式对物品进行设置。
    /// </summary>
    public struct ItemReference : IEquatable<ItemReference>
    {
        /// <summary>
        /// Default value, with both Container and Guid null.
        /// </summary>
        public static ItemReference Null;

        public IItemContainer Container;
        public string Guid;

        public string ItemId => GetItemInfo().itemId;
        /// <summary>
        /// The float is truncated toward zero, so an endurance of 7.9 reads as 7.
        /// </summary>
        public int Endurance => (int)GetItemInfo().endurance;
        public int Count => GetItemInfo().count;

        public void Lock()
        {
            Container.SetTempLock(Guid, true);
        }

        public void Unlock()
        {
            // With no container, the unlock is logged as an error and skipped.
            if (Container == null)
            {
                Debug.LogError("Unlock item failed,container is null");
                return;
            }

            Container.SetTempLock(Guid, false);
        }

        public static ItemReference CreateItemReference(IItemContainer container, Guid guid)
        {
            // The guid is stored in its SerializableGuid string form.
            return new ItemReference { Container = container, Guid = (string)new SerializableGuid(guid) };
        }

        /// <summary>
        /// 只读,不要尝试对其进行修改！
        /// </summary>
        public ItemInfo GetItemInfo()
        {
            // With no container there is nothing to ask, so ItemInfo.Null is returned.
            if (Container == null)
            {
                return ItemInfo.Null;
            }

            return Container.GetItemInfo(this);
        }

        public void SetItemId(string itemId)
        {
            Container.SetItemId(this, itemId);
        }

        public void ChangeEndurance(float enduranceDelta)
        {
            Container.ChangeItemEndurance(this, enduranceDelta);
        }

        public void SetEndurance(float endurance)
        {
            Container.SetItemEndurance(this, endurance);
        }

        public void ChangeCount(int countDelta)
        {
            Container.ChangeItemCount(this, countDelta);
        }

        public void SetTimeStamp(uint timeStamp)
        {
            Container.SetItemTimeStamp(this, timeStamp);
        }

        public void SetMutablePropertyValue(string propertyKey, Property value)
        {
            Container.SetMutablePropertyValue(this, propertyKey, value);
        }

        public bool IsValid()
        {
            if (Container == null)
                return false;
            return Container.CheckItemReferenceAvailable(this);
        }

        public bool Equals(ItemReference other)
        {
            // Any two references without a container are equal whatever their Guid, so every
            // container-less reference equals Null.
            if (Container == null && other.Container == null)
                return true;

            // Containers are compared with object.Equals, which is reference identity unless the
            // container type overrides Equals.
            return Equals(Container, other.Container) && Guid == other.Guid;
        }

        public override bool Equals(object obj)
        {
            return obj is ItemReference other && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((Container != null ? Container.GetHashCode() : 0) * 397) ^
                       (Guid != null ? Guid.GetHashCode() : 0);
            }
        }

        public static bool operator ==(ItemReference left, ItemReference right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ItemReference left, ItemReference right)
        {
            return !(left == right);
        }

        public bool TryGetMutablePropertyValue(string key, out Property property)
        {
            return GetItemInfo().TryGetMutablePropertyValue(key, out property);
        }
    }
}
