/*
 * Holds a numeric range taken from the first two elements of a sequence and exposes its bounds and
 * width.
 */
using XUtliPoolLib;

namespace XMainClient
{
    internal class EquipAttrRange
    {
        private float m_min;
        private float m_max;
        private uint m_prob;

        public EquipAttrRange(XUtliPoolLib.SeqRef<uint> seq)
        {
            this.m_min = (float)seq[0];
            this.m_max = (float)seq[1];
        }

        public float Min
        {
            get { return m_min; }
        }
        public float Max
        {
            get { return m_max; }
        }

        /// <summary>
        /// This is the width of the range: min 10 and max 25 give 15.
        /// </summary>
        public float D_value
        {
            get { return m_max - m_min; }
        }

        public uint Prob {
            get {return m_prob;}
        }
    }
}
