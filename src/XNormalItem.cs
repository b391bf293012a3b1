/*
 * A plain item; Recycle runs the base recycle and then returns it to its pool.
 */
namespace XMainClient
{
    class XNormalItem : XItem 
    {
        public override void Recycle()
        {
            base.Recycle();
            XDataPool<XNormalItem>.Recycle(this);
        }
    }
}
