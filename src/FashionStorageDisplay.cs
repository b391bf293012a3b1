/*
 * Tab for one fashion storage position. Its id is the position's integer value. Its items and
 * count are fetched from XFashionStorageDocument on every call, so they are never cached. Its name
 * is the part name captured at construction plus the current count.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
    class FashionStorageDisplay : FashionStorageTabBase
    {
        private FashionStoragePosition m_position;
        private string m_name;

        public FashionStorageDisplay(FashionStoragePosition position)
        {
            m_position = position;
            m_name = XFashionStorageDocument.GetFashionStoragePartName(m_position);
        }

        public override int GetID()
        {
            return XFastEnumIntEqualityComparer<FashionStoragePosition>.ToInt(m_position);
        }

        public override int GetCount()
        {
            return GetItems().Count;
        }

        public override List<uint> GetItems()
        {
            return XDocuments.GetSpecificDocument<XFashionStorageDocument>(XFashionStorageDocument.uuID).GetPartItems(m_position);
        }

        public override string GetName()
        {
            // A part name of Head with 3 items gives "Head(3)".
            return string.Format("{0}({1})", m_name, GetCount());
        }

        public override uint[] GetFashionList()
        {
            // This returns a new array of the document's display fashions, whatever this tab's
            // position is.
            return XDocuments.GetSpecificDocument<XFashionStorageDocument>(XFashionStorageDocument.uuID).DisplayFashion.ToArray();
        }
    }
}
