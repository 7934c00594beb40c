/*
 * Supplies an owner's name and world position, and drops a given item on the ground.
 */
using Undying.Item;
using UnityEngine;

namespace Undying.Inventory
{
    public interface IBagOwner
    {
        string Name { get; }
        Vector3 GetPosition();
        void DropItemOnGround(ItemInfo info);
    }
}
