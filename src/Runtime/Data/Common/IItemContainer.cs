using System;
using System.Collections.Generic;
using Undying.Item;

namespace Undying.Inventory
{
    /// <summary>
    /// Container that both provides and receives items; single items are addressed by an
    /// ItemReference whose Guid string names the item.
    /// </summary>
    public interface IItemContainer : IItemProvider, IItemReceiver
    {
        #region Get

        /// <summary>
        /// Might return ItemInfo.Null if ItemReference is not exist or trying to access a wrong container with that reference.
        /// </summary>
        ItemInfo GetItemInfo(ItemReference itemRef);

        /// <summary>
        /// if the item referenced by guid is not belong to this container,return ItemReference.Null
        /// </summary>
        ItemReference GetItemReference(Guid guid);

        #endregion

        void SetItemId(ItemReference itemRef, string itemId);

        #region Set

        void UpdateEndurance(uint timeStamp, float globalRate);
        void SetItemEndurance(ItemReference itemRef, float endurance);
        void ChangeItemEndurance(ItemReference itemRef, float enduranceDelta);
        /// <summary>
        /// Takes a signed delta to add to the item's count.
        /// </summary>
        void ChangeItemCount(ItemReference itemRef, int countDelta);
        void SetMutableProperties(ItemReference itemRef, List<PropertyData> properties);
        bool CheckItemReferenceAvailable(ItemReference itemRef);
        void SetItemTimeStamp(ItemReference itemRef, uint timeStamp);

        #endregion

        /// <summary>
        /// 当前容器可以接收该itemId物品的数量.(剩余的容量).
        /// </summary>
        int GetCanReceiveCount(string itemId);

        /// <summary>
        /// Get all items no alloc.The items will altered by this container.
        /// </summary>
        ItemInfo[] GetAllItem();

        /// <summary>
        /// Fills the caller's list instead of allocating one, so the list can be reused across
        /// calls.
        /// </summary>
        void GetAllItemsNoAlloc(List<ItemInfo> list);

        /// <summary>
        /// 临时锁定，不会保存到本地
        /// </summary>
        void SetTempLock(string guid, bool lockState);

        bool IsEmpty();

        /// <summary>
        /// Set through MarkDirty and reset only by ClearDirtyFlag; callers use it to tell whether
        /// the contents changed since the last clear.
        /// </summary>
        bool IsDirty { get; }
        void ClearDirtyFlag();
        void MarkDirty();
        void SetMutablePropertyValue(ItemReference itemReference, string propertyKey, Property value);
    }
}
