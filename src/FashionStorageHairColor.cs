/*
 * Tab for one hair style. The constructor builds the colour list with the default colour first,
 * followed by each UnLookColorID entry. It also seeds the item list with the default colour and
 * reads the display name from the hair item's config.
 */
using XUtliPoolLib;

namespace XMainClient
{
    class FashionStorageHairColor : FashionStorageTabBase, IFashionStorageSelect
    {
        private FashionHair.RowData m_hairData;
        private string m_hairName;

        public FashionStorageHairColor(FashionHair.RowData hairData)
        {
            m_hairData = hairData;
            // The extra slot holds the default colour: two UnLookColorID entries give the
            // three-element list [default, first, second].
            m_fashionList = new uint[m_hairData.UnLookColorID.Length + 1];

            for (int i = 0, count = m_fashionList.Length; i < count; i++)
            {
                if (i == 0)
                {
                    m_fashionList[i] = m_hairData.DefaultColorID;
                }
                else
                {
                    m_fashionList[i] = m_hairData.UnLookColorID[i - 1];
                }
            }
            GetItems().Add(hairData.DefaultColorID);

            ItemList.RowData item = XBagDocument.GetItemConf((int)m_hairData.HairID);
            if (item != null && item.ItemName != null && item.ItemName.Length > 0)
            {
                // Only the first ItemName entry is used. If the config is missing or has no names,
                // m_hairName stays null and GetName returns null.
                m_hairName = item.ItemName[0];
            }
        }

        public override string GetName()
        {
            return m_hairName;
        }

        public override int GetID()
        {
            return (int)m_hairData.HairID;
        }
    }
}
