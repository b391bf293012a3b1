using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The random attributes of a sprite's equipment. Value type: Init must be called on the stored
	/// copy, as for XEquipAuthenticInfo.
	/// </summary>
	internal struct XSpriteEquipRandomAttrInfo
	{
		public List<SpriteEquipSingleRanAttr> RandAttr;

		// Set while the attributes are a preview, not yet the item's own.
		public bool IsPreview;

		public void Init()
		{
			if (this.RandAttr == null)
			{
				this.RandAttr = new List<SpriteEquipSingleRanAttr>();
			}
			else
			{
				this.RandAttr.Clear();
			}
			this.IsPreview = false;
		}

		// The power the random attributes give.
		public double GetPPt(XAttributes attributes)
		{
			double ppt = 0.0;
			for (int i = 0; i < this.RandAttr.Count; i++)
			{
				ppt += XSingleton<XPowerPointCalculator>.singleton.GetPPT(this.RandAttr[i].AttrId, this.RandAttr[i].AttrValue, attributes, -1);
			}
			return ppt;
		}
	}
}
