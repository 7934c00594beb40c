/*
 * Tests ItemReference against a mocked IItemContainer. Reads come from the container's
 * GetItemInfo, and each setter or change call is expected to forward to a matching container
 * method. A reference without a container falls back to ItemInfo.Null and logs an error. Equality
 * depends on both the container and the guid.
 */
using System;
using System.Collections.Generic;
using NSubstitute;
using Undying.Inventory;
using Undying.Item;
using Xunit;

namespace Undying.Tests
{
    public class ItemReferenceTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so every test gets a fresh
        /// mock.
        /// </summary>
        private readonly IItemContainer container = Substitute.For<IItemContainer>();

        [Fact]
        public void ReadsAndChangesItemThroughContainer()
        {
            var itemRef = ItemReference.CreateItemReference(container, Guid.NewGuid());
            // The mock keeps returning this info, so the setters below don't change what the
            // getters read.
            container.GetItemInfo(itemRef).Returns(new ItemInfo { itemId = "torch", count = 4, endurance = 7.8f });
            var property = new Property { value = 1f };

            itemRef.SetItemId("lit_torch");
            itemRef.SetEndurance(5f);
            itemRef.ChangeEndurance(-1f);
            itemRef.ChangeCount(2);
            itemRef.SetTimeStamp(9u);
            itemRef.SetMutablePropertyValue("heat", property);
            itemRef.Lock();

            Assert.Equal("torch", itemRef.ItemId);
            Assert.Equal(4, itemRef.Count);
            // Endurance reads as a whole number: 7.8 becomes 7, truncated rather than rounded to
            // 8.
            Assert.Equal(7, itemRef.Endurance);
            container.Received().SetItemId(itemRef, "lit_torch");
            container.Received().SetItemEndurance(itemRef, 5f);
            container.Received().ChangeItemEndurance(itemRef, -1f);
            container.Received().ChangeItemCount(itemRef, 2);
            container.Received().SetItemTimeStamp(itemRef, 9u);
            container.Received().SetMutablePropertyValue(itemRef, "heat", property);
            // Lock is expected to set the temporary lock by the reference's guid, not by passing
            // the reference itself.
            container.Received().SetTempLock(itemRef.Guid, true);
        }

        [Fact]
        public void WithoutContainerUnlockLogsErrorAndItemIsNull()
        {
            // Standard error is swapped for a StringWriter and restored in finally, so the logged
            // message can be checked and later tests still write to the real stream.
            var error = new System.IO.StringWriter();
            var standardError = Console.Error;
            Console.SetError(error);
            try
            {
                ItemReference.Null.Unlock();
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.Contains("container is null", error.ToString());
            Assert.False(ItemReference.Null.IsValid());
            // With no container, reads fall back to ItemInfo.Null and property lookups fail.
            Assert.Equal(ItemInfo.Null, ItemReference.Null.GetItemInfo());
            Assert.False(ItemReference.Null.TryGetMutablePropertyValue("heat", out _));
        }

        [Fact]
        public void UnlockAndIsValidAskTheContainer()
        {
            var itemRef = ItemReference.CreateItemReference(container, Guid.NewGuid());
            // IsValid is expected to return whatever CheckItemReferenceAvailable reports.
            container.CheckItemReferenceAvailable(itemRef).Returns(true);

            itemRef.Unlock();

            container.Received().SetTempLock(itemRef.Guid, false);
            Assert.True(itemRef.IsValid());
        }

        [Fact]
        public void EqualWithSameContainerAndGuid()
        {
            var guid = Guid.NewGuid();
            var itemRef = ItemReference.CreateItemReference(container, guid);

            Assert.True(itemRef == ItemReference.CreateItemReference(container, guid));
            Assert.True(itemRef.Equals((object)ItemReference.CreateItemReference(container, guid)));
            Assert.True(itemRef != ItemReference.CreateItemReference(container, Guid.NewGuid()));
            // The same guid in a different container instance still counts as unequal.
            Assert.True(itemRef != ItemReference.CreateItemReference(Substitute.For<IItemContainer>(), guid));
            Assert.True(itemRef != ItemReference.Null);
            Assert.True(new ItemReference { Guid = "a" } == new ItemReference { Guid = "b" });
        }

        [Fact]
        public void FindsMutablePropertyByKey()
        {
            var itemRef = ItemReference.CreateItemReference(container, Guid.NewGuid());
            var properties = new List<PropertyData> { new PropertyData { key = "heat", value = new Property { value = 3f } } };
            container.GetItemInfo(itemRef).Returns(new ItemInfo { mutableProperties = properties });

            Assert.True(itemRef.TryGetMutablePropertyValue("heat", out var heat));
            Assert.Equal(3f, heat.value);
            // A missing key gives false and leaves the out value at its default.
            Assert.False(itemRef.TryGetMutablePropertyValue("cold", out var cold));
            Assert.Equal(default, cold);
        }
    }
}
