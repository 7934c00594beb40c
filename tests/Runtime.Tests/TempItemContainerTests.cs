/*
 * Tests TempItemContainer. Items added by guid come back as ItemReference handles whose reads and
 * writes reach the stored ItemInfo. An empty container or an unknown guid gives
 * ItemReference.Null.
 */
using System;
using System.Collections.Generic;
using Undying.Inventory;
using Undying.Item;
using Unity.SerializableGuid;
using Xunit;

namespace Undying.Tests
{
    public class TempItemContainerTests
    {
        private readonly TempItemContainer container = new TempItemContainer();

        /// <summary>
        /// Stores the item under a fresh guid that is also written into its serializableGuid, and
        /// returns that guid for lookups.
        /// </summary>
        private Guid Add(string itemId, int count, float endurance)
        {
            var guid = Guid.NewGuid();
            container.AddItem(guid, new ItemInfo { itemId = itemId, count = count, endurance = endurance, serializableGuid = new SerializableGuid(guid) });
            return guid;
        }

        [Fact]
        public void GivesBackAnAddedItem()
        {
            var guid = Add("apple", 3, 20f);
            // A second item makes sure the lookup picks the right entry rather than the only one.
            Add("sword", 1, 90f);

            var itemRef = container.GetItemReference(guid);

            Assert.Equal("apple", container.GetItemInfo(itemRef).itemId);
            Assert.Equal(3, itemRef.Count);
        }

        [Fact]
        public void SetsIdEnduranceAndMutablePropertiesThroughReference()
        {
            var itemRef = container.GetItemReference(Add("sword", 1, 90f));
            var properties = new List<PropertyData> { new PropertyData { key = "sharp", value = new Property { value = 2f } } };

            itemRef.SetItemId("rusty_sword");
            itemRef.SetEndurance(12.9f);
            container.SetMutableProperties(itemRef, properties);
            // Clearing the caller's list afterwards must not remove the property, so the container
            // is expected to keep its own copy.
            properties.Clear();

            Assert.Equal("rusty_sword", itemRef.ItemId);
            // Endurance 12.9 reads back as 12.
            Assert.Equal(12, itemRef.Endurance);
            Assert.True(itemRef.TryGetMutablePropertyValue("sharp", out var sharp));
            Assert.Equal(2f, sharp.value);
        }

        [Fact]
        public void EmptyContainerAndUnknownGuidGiveNull()
        {
            Assert.True(container.IsEmpty());
            Assert.Equal(ItemReference.Null, container.GetOneItemItemReference());

            var guid = Add("apple", 3, 20f);

            Assert.False(container.IsEmpty());
            // With one item stored, GetOneItemItemReference returns that item's reference.
            Assert.Equal(container.GetItemReference(guid), container.GetOneItemItemReference());
            Assert.Equal(ItemReference.Null, container.GetItemReference(Guid.NewGuid()));
        }
    }
}
