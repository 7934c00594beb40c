/*
 * Works out how much of an item's stack size is left after a given count, never below zero.
 */
namespace Undying.Inventory
{
    public static class ISlotContainerExtension
    {
        /// <summary>
        /// 当前槽内物品可以空余出多少空间供存储其他物品.
        /// </summary>
        public static int GetFreeSpaceToStore(this ISlotContainer container, string itemId, int count)
        {
            var result = container.GetStackCount(itemId) - count;

            // A count above the stack size, such as 25 against 20, gives 0 instead of -5.
            if (result < 0)
            {
                return 0;
            }

            return result;
        }
    }
}
