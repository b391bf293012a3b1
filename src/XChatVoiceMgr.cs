using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Chat voice recordings: the reply to the last recording uploaded.
	/// </summary>
	internal class XChatVoiceMgr : XSingleton<XChatVoiceMgr>
	{
		public UpLoadAudioRes LastUpload { get; private set; }

		public void UpLoadAudioRes(UpLoadAudioRes oRes)
		{
			this.LastUpload = oRes;
		}
	}
}
