/*
 * Tests ItemSlotReference, a handle to one slot index in an ISlotContainer. It reads through
 * GetSlot and forwards SetItem to SetSlotItem. It reads as empty for an empty slot or for
 * ItemSlotReference.Null.
 */
using System;
using NSubstitute;
using Undying.Inventory;
using Undying.Item;
using Unity.SerializableGuid;
using Xunit;

namespace Undying.Tests
{
    public class ItemSlotReferenceTests
    {
        private readonly ISlotContainer container = Substitute.For<ISlotContainer>();

        [Fact]
        public void ReadsAndSetsItsSlotInContainer()
        {
            var guid = Guid.NewGuid();
            var item = new ItemInfo { itemId = "apple", count = 2, serializableGuid = new SerializableGuid(guid) };
            var slot = new ItemSlot();
            slot.SetItem(item);
            container.GetSlot(1).Returns(slot);
            var slotRef = new ItemSlotReference(container, 1);

            slotRef.SetItem(item);

            Assert.Equal(2, slotRef.Count);
            Assert.Equal("apple", slotRef.ItemId);
            // The reference built from the slot should pair the same container with the item's
            // guid.
            Assert.Equal(ItemReference.CreateItemReference(container, guid), slotRef.GetItemReference());
            container.Received().SetSlotItem(slotRef, item);
        }

        [Fact]
        public void EmptySlotAndNullReadAsEmpty()
        {
            container.GetSlot(0).Returns(new ItemSlot());

            Assert.Equal(ItemReference.Null, new ItemSlotReference(container, 0).GetItemReference());
            Assert.Equal(ItemReference.Null, ItemSlotReference.Null.GetItemReference());
            Assert.Equal(0, ItemSlotReference.Null.Count);
            // The Null reference reads as an empty slot, with ItemId the empty string rather than
            // null.
            Assert.Equal("", ItemSlotReference.Null.ItemId);
        }

        [Fact]
        public void RefusesNullContainer()
        {
            // Assert.Throws matches the exact type, so the constructor must throw Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => new ItemSlotReference(null, 0));
        }
    }
}
