/*
 * Checks that GetFreeSpaceToStore returns the stack count minus the stored count, floored at zero:
 * with a stack of 10, storing 3 leaves 7 and storing 12 gives 0.
 */
using NSubstitute;
using Undying.Inventory;
using Xunit;

namespace Undying.Tests
{
    public class ISlotContainerExtensionTests
    {
        [Fact]
        public void FreeSpaceIsStackCountLessCountNeverBelowZero()
        {
            var container = Substitute.For<ISlotContainer>();
            container.GetStackCount("apple").Returns(10);

            Assert.Equal(7, container.GetFreeSpaceToStore("apple", 3));
            Assert.Equal(0, container.GetFreeSpaceToStore("apple", 12));
        }
    }
}
