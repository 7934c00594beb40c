/*
 * Tests ItemSlot on its own. A new slot is empty with ItemId "", and a zero count counts as empty
 * even when an id is set. Either lock blocks availability, and Equals compares the item and the
 * temporary lock but not the plain lock.
 */
using Undying.Item;
using Xunit;

namespace Undying.Tests
{
    public class ItemSlotTests
    {
        /// <summary>
        /// Count is 2, so a slot holding this item is not empty.
        /// </summary>
        private static readonly ItemInfo Apple = new ItemInfo { itemId = "apple", count = 2 };

        [Fact]
        public void HoldsOneItem()
        {
            var slot = new ItemSlot();
            Assert.Equal("", slot.ItemId);
            Assert.True(slot.IsEmpty);

            slot.SetItem(Apple);

            Assert.Equal("apple", slot.ItemId);
            Assert.Equal(2, slot.Count);
            Assert.False(slot.IsEmpty);
            Assert.True(slot.IsItem(Apple));
        }

        [Fact]
        public void ZeroCountIsEmpty()
        {
            var slot = new ItemSlot();
            slot.SetItem(new ItemInfo { itemId = "apple" });

            Assert.True(slot.IsEmpty);
            Assert.Equal("apple", slot.ItemId);
        }

        [Fact]
        public void EitherLockMakesItUnavailable()
        {
            var slot = new ItemSlot();
            Assert.True(slot.IsAvailable());

            slot.SetLock(true);
            Assert.False(slot.IsAvailable());

            slot.SetLock(false);
            slot.SetTempLock(true);
            Assert.False(slot.IsAvailable());
        }

        [Fact]
        public void EqualByItemAndTempLock()
        {
            var slot = new ItemSlot();
            slot.SetItem(Apple);
            var other = new ItemSlot();
            other.SetItem(Apple);
            // Only the plain lock differs here, and the slots still compare equal.
            other.SetLock(true);

            Assert.True(slot.Equals(other));

            other.SetTempLock(true);
            Assert.False(slot.Equals(other));
            // A new slot holds no item, so it differs from one holding Apple.
            Assert.False(slot.Equals(new ItemSlot()));
        }
    }
}
