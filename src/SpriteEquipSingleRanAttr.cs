/*
 * Describes one random attribute of a sprite equipment item: its library type, id and rolled
 * value. After construction, SetRange must be called before Min, Max, ColorStr or IsTreasure are
 * read; until then they hold 0, 0, an empty string and false. SetRange works out the attribute's
 * min and max from the item's table row through the power point calculator. It then hands off to
 * SetColorAndTreasure, which places the value within that range as a percentage. That percentage
 * picks a quality colour and decides whether the value falls in the treasure band.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class SpriteEquipSingleRanAttr
    {
        //属性ID对应属性库
        private uint m_attrLibType;//属性库
        public uint AttrLibType {get{return m_attrLibType;}}

        //属性Id
        private uint m_attrId;
        public uint AttrId {get{return m_attrId;}}


        //属性值
        private uint m_attrValue;
        public uint AttrValue { get { return m_attrValue; } }

        // 每个随机属性都有一个变化范围, 根据物品Id(base id)查询对应配表，才能获取到
        private uint m_min;
        public uint Min { get { return m_min; } }

        private uint m_max;
        public uint Max { get { return m_max; } }

        // 颜色: 每个随机属性都有一个颜色
        private string m_colorStr = string.Empty;
        public string ColorStr { get { return m_colorStr; } }

        //是否珍藏属性: 随机属性里面有个珍藏属性区间(绿色)
        private bool m_isTreasure;
        public bool IsTreasure { get { return m_isTreasure; } }

        public SpriteEquipSingleRanAttr(uint attrLibType, uint attrId, uint attrValue)
        {
            m_attrLibType = attrLibType;
            m_attrId = attrId;
            m_attrValue = attrValue;
        }

        //根据Id获取数值范围
        public void SetRange(uint itemId)
        {
            // 地表属性加成没有随机属性范围
            if (m_attrLibType == 4)
            {
                // Library type 4 has no range, so min and max both stay 0; that makes
                // SetColorAndTreasure fall back to quality colour 0 with no treasure flag.
                m_min = 0;
                m_max = 0;
                SetColorAndTreasure();
                return;
            }

            // The row is looked up by the item's base id; when no row exists, the range is 0 to 0
            // and takes the same no-range path in SetColorAndTreasure.
            XUtliPoolLib.SpriteEquipList.RowData rd = XSpriteEquipDocument.GetSpriteEquipRow(itemId);
            if (rd == null)
            {
                m_min = 0;
                m_max = 0;
            }
            else
            {
                //这里需要按照战力算法计算出相对应的属性值
                m_min = XSingleton<XPowerPointCalculator>.singleton.GetAttrValue((int)m_attrId, 0, rd.AttributesWeight[0]);
                // Min comes from the first attribute weight and max from the second, each
                // converted into an attribute value for this attribute id.
                m_max = XSingleton<XPowerPointCalculator>.singleton.GetAttrValue((int)m_attrId, 0, rd.AttributesWeight[1]);
            }

            // Both branches end here, so colour and treasure are always recomputed whenever the
            // range is set.
            SetColorAndTreasure();
        }

        /// <summary>
        /// Turns the value into a percent of the range. Min 100, Max 300 and value 200 give 50. Max
        /// not above Min gives quality colour 0 and no treasure.
        /// </summary>
        private void SetColorAndTreasure()
        {
            if (m_max <= m_min)
            {
                m_colorStr = XSingleton<UiUtility>.singleton.GetItemQualityRGB(0);
                m_isTreasure = false;
                return;
            }

            float colrPer = (float)(m_attrValue - m_min) / (float)(m_max - m_min);
            colrPer = colrPer * 100;

            //属性值-->在区间-->颜色
            int index = XSingleton<UiUtility>.singleton.SpriteEquipMarkList.Count - 1;//数组边界情况的处理
            // Picks the first mark that is greater than the percentage. With marks 20, 50, 80 and
            // 100, a percentage of 60 gives index 2. A percentage of 100 beats no mark, so the
            // index stays at the last one, 3.
            for (int i = 0; i < XSingleton<UiUtility>.singleton.SpriteEquipMarkList.Count; i++)
            {
                if (colrPer < XSingleton<UiUtility>.singleton.SpriteEquipMarkList[i])
                {
                    index = i;
                    break;
                }
            }
            m_colorStr = XSingleton<UiUtility>.singleton.GetItemQualityRGB(index);

            //计算比较是否是珍藏属性
            List<int> treasure = XSingleton<UiUtility>.singleton.SpriteEquipTreasureRang;
            // With fewer than two entries there is no treasure band to test against, so the
            // attribute is never treasure.
            if (treasure.Count < 2)
            {
                m_isTreasure = false;
                return;
            }
            // Both ends of the band count: with a band of 90 to 100, a percentage of exactly 90 or
            // 100 is treasure.
            if (colrPer >= treasure[0] && colrPer <= treasure[1])
            {
                m_isTreasure = true;
                return;
            }
            m_isTreasure = false;
        }

    }
}
