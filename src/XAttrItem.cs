/*
 * Base for items whose stats are a list of attribute changes. Init empties that list. GetPPT adds
 * up the power point for each change and cuts the total to a whole number.
 */
using System.Collections;
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
    abstract class XAttrItem : XItem
    {
        public List<XItemChangeAttr> changeAttr = new List<XItemChangeAttr>();

        public IEnumerable<XItemChangeAttr> BasicAttr() 
        {
            return changeAttr;
        }

        public override void Init()
        {
            base.Init();
            // Emptying the list here keeps a reused object from carrying over the attributes it
            // had before.
            changeAttr.Clear();
        }

        // 属性通用计算战力值
        public override uint GetPPT(XAttributes attributes = null)
        {
            double ppt = 0;
            for (int i = 0; i < changeAttr.Count; i++)
                ppt += XSingleton<XPowerPointCalculator>.singleton.GetPPT(changeAttr[i], attributes);
            // The sum is truncated, not rounded: 10.7 plus 5.6 gives 16.3, which returns 16.
            return (uint)ppt;
        }

    }
}
