using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTutorialMgr : XSingleton<XTutorialMgr>
	{
		// The recommended gifts bought, as they were asked for.
		public List<BuyTutorialGiftArg> BoughtGifts { get; } = new List<BuyTutorialGiftArg>();

		public void OnBuySuccess(BuyTutorialGiftArg oArg)
		{
			this.BoughtGifts.Add(oArg);
		}
	}
}
