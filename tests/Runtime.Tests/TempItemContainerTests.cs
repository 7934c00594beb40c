using System;
using Undying.Inventory;
using Undying.Item;
using Unity.SerializableGuid;
using Xunit;

namespace Undying.Tests
{
    public class TempItemContainerTests
    {
        [Fact]
        public void GivesBackAnAddedItem()
        {
            var container = new TempItemContainer();
            var guid = Guid.NewGuid();
            container.AddItem(guid, new ItemInfo { itemId = "apple", count = 3, serializableGuid = new SerializableGuid(guid) });

            var itemRef = container.GetItemReference(guid);

            Assert.Equal("apple", container.GetItemInfo(itemRef).itemId);
            Assert.Equal(3, itemRef.Count);
        }
    }
}
