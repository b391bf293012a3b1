using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The tutor's gifts: the welfare gift the server last reported.
	/// </summary>
	internal class XTutorialMgr : XSingleton<XTutorialMgr>
	{
		public uint TutorialGift { get; private set; }

		public void OnProcessTutorialWelfare(uint tutorialGift)
		{
			this.TutorialGift = tutorialGift;
		}

		// The recommended gifts bought, as they were asked for.
		public List<BuyTutorialGiftArg> BoughtGifts { get; } = new List<BuyTutorialGiftArg>();

		public void OnBuySuccess(BuyTutorialGiftArg oArg)
		{
			this.BoughtGifts.Add(oArg);
		}
	}
}
