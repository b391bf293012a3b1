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
	}
}
