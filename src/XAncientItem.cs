/*
 * An attribute item with an end time; Recycle runs the base recycle, then returns it to its own
 * pool.
 */
namespace XMainClient
{
    class XAncientItem : XAttrItem
    {
        public uint endTime;

        public override void Recycle()
        {
            base.Recycle();
            XDataPool<XAncientItem>.Recycle(this);
        }
    }
}
