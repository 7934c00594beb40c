/*
 * Walks through the item API from the console. It fills a TempItemContainer with two items and
 * reads and changes them through ItemReference handles. It also attaches a mutable property, shows
 * that an unknown guid gives ItemReference.Null, and copies one item's info into a locked
 * ItemSlot.
 */
using System;
using System.Collections.Generic;
using Undying.Inventory;
using Undying.Item;
using Unity.SerializableGuid;

namespace Undying.Example
{
    public static class Program
    {
        public static void Main()
        {
            var container = new TempItemContainer();
            var swordGuid = Guid.NewGuid();
            var appleGuid = Guid.NewGuid();
            // The same guid is passed as the container key and written into the item's
            // serializableGuid, which is how the tests add items too.
            container.AddItem(swordGuid, new ItemInfo { itemId = "sword", count = 1, endurance = 87.5f, serializableGuid = new SerializableGuid(swordGuid) });
            container.AddItem(appleGuid, new ItemInfo { itemId = "apple", count = 5, endurance = 20f, serializableGuid = new SerializableGuid(appleGuid) });

            var sword = container.GetItemReference(swordGuid);
            var apple = container.GetItemReference(appleGuid);
            Print(sword);
            Print(apple);

            // These calls reach the container through the reference, so Print afterwards reads the
            // new values; the tests expect endurance 12.9 to read back as 12.
            sword.SetItemId("rusty_sword");
            sword.SetEndurance(12.9f);
            Console.WriteLine("after SetItemId and SetEndurance:");
            Print(sword);

            container.SetMutableProperties(apple, new List<PropertyData> { new PropertyData { key = "freshness", value = new Property { value = 0.75f } } });
            apple.TryGetMutablePropertyValue("freshness", out var freshness);
            Console.WriteLine($"apple freshness: {freshness.value}");

            Console.WriteLine($"unknown guid gives ItemReference.Null: {container.GetItemReference(Guid.NewGuid()) == ItemReference.Null}");

            var slot = new ItemSlot();
            slot.SetItem(apple.GetItemInfo());
            slot.SetLock(true);
            // IsAvailable prints false here because the slot is locked.
            Console.WriteLine($"slot holds {slot.Count} {slot.ItemId}, locked, available: {slot.IsAvailable()}");
        }

        private static void Print(ItemReference itemRef)
        {
            Console.WriteLine($"{itemRef.ItemId}: count {itemRef.Count}, endurance {itemRef.Endurance}");
        }
    }
}
