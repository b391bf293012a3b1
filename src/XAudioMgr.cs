using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Plays the game's sounds. Sounds are art: a blank placeholder, so what plays is only kept.
	/// </summary>
	internal class XAudioMgr : XSingleton<XAudioMgr>
	{
		public string LastUISound { get; private set; }

		// No caller shows what the flag selects; nothing here depends on it.
		public void PlayUISound(string location, bool flag = true)
		{
			this.LastUISound = location;
		}
	}
}
