/*
 * Base fashion storage tab whose defaults subclasses override: no red point, active, a count of
 * zero, and an empty name and label. Select is plain state that callers set. m_fashionList is
 * filled by subclasses and returned as is. GetItems creates one list on first use and returns it
 * on later calls. AttributeCharm is a plain record holding an index, key, value and active flag.
 */
using System.Collections.Generic;

namespace XMainClient
{
    public class AttributeCharm
    {
        public int index;
        public uint key;
        public uint value;
        public bool active;
    }

    class FashionStorageTabBase : IFashionStorageSelect
    {
        private bool m_select;
        protected uint[] m_fashionList;
        protected List<uint> m_items;

        public bool Select
        {
            set { m_select = value; }
            get { return m_select; }
        }

        public virtual bool RedPoint
        {
            get { return false; }
        }

        public virtual bool Active
        {
            get { return true; }
        }

        public virtual bool ActivateAll
        {
            get { return false; }
        }

        public virtual int GetID()
        {
            return 0;
        }

        public virtual int GetCount()
        {
            return 0;
        }

        public virtual List<uint> GetItems()
        {
            // The list is created on first use, so every caller that adds to the returned list
            // changes the same instance.
            if (m_items == null)
            {
                m_items = new List<uint>();
            }
            return m_items;
        }

        public virtual string GetName()
        {
            return "";
        }

        public virtual uint[] GetFashionList()
        {
            // This is null unless a subclass has assigned m_fashionList.
            return m_fashionList;
        }

        public virtual void SetCount(uint count)
        {

        }

        public virtual List<AttributeCharm> GetAttributeCharm()
        {
            return null;
        }

        public virtual void Refresh() 
        {
        
        }

        public virtual string GetLabel()
        {
            return "";
        }
    }
}
