/*
 * A box item holding a fixed array of eight sub-items. Recycle runs the base recycle and then
 * returns the box to its pool.
 */
using UnityEngine;

namespace XMainClient
{
    class XLotteryBoxItem : XItem
    {
        public static readonly int POOL_SIZE = 8;
        public XItem[] itemList = new XItem[POOL_SIZE];
        public override void Init()
        {
	        base.Init();
            // Empty slots are filled with new normal items, while existing ones are reused. Either
            // way, each slot's id and count are set to 0, so all eight entries exist after Init.
            for (int i = 0; i < POOL_SIZE; ++i)
            {
                XItem item = itemList[i];
                if (item == null)
                {  
                    item = new XNormalItem();
                    itemList[i] = item; 
                }
                item.itemID = 0;
                item.itemCount = 0;
            }
        }
        public override void Recycle()
        {
            base.Recycle();
            XDataPool<XLotteryBoxItem>.Recycle(this);
        }
    }
}
