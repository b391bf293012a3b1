/*
 * Carries one cost entry as a value type: a uid, an item id, an item type, a count, a
 * stacked-resource flag and an enough flag.
 */
using XMainClient;

namespace XMainClient
{
    public struct SpriteAdvanceCostItem
    {
        /// <summary>
        /// Chaining to this() zero-initialises every field first, which lets the constructor assign
        /// auto-properties on a struct under older C# rules.
        /// </summary>
        public SpriteAdvanceCostItem(ulong uid, int itemid, int itemType, int count, bool isHeapUp, bool isEnough) : this()
        {
            Uid = uid;
            ItemId = itemid;
            theItemType = itemType;
            Count = count;
            IsHeapUp = isHeapUp;
            IsEnough = isEnough;
        }

        public ulong Uid { get; set; }
        public int ItemId { get; set; }
        public int theItemType { get; set; }
        public int Count { get; set; }
        public bool IsHeapUp { get; set; }//是否是堆叠资源
        public bool IsEnough { get; set; }
    }
}
