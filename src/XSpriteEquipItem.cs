/*
 * Sprite equipment item with an attribute type and random attribute info on top of the
 * attribute-change list. It always reports having power points and being treasure. Its type comes
 * from attrType.
 */
namespace XMainClient
{
    class XSpriteEquipItem : XAttrItem
    {
        public XSpriteEquipRandomAttrInfo randomAttrInfo;
        public AttrType attrType;

        public override bool bHasPPT
        {
            get
            {
                return true;
            }
        }

        public override string ToPPTString(XAttributes attributes = null)
        {
            GetPPT(attributes);
            // Always returns an empty string, whatever GetPPT computed.
            return string.Empty;
        }

        public override bool Treasure
        {
            get
            {
                return true;
            }
        }

        public override AttrType Atype
        {
            get
            {
                return attrType;
            }
        }

        public override void Init()
        {
            base.Init();
            attrType = AttrType.None;
            randomAttrInfo.Init();
        }

        public override void Recycle()
        {
            base.Recycle();
            // Init runs before pooling, so attrType returns to None, the change list is emptied
            // and the random info is reset while the object sits in the pool.
            Init();
            XDataPool<XSpriteEquipItem>.Recycle(this);
        }
    }
}
