using System.Collections.Generic;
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

		private readonly Dictionary<XEntity, Dictionary<AudioChannel, string>> _entitySounds = new Dictionary<XEntity, Dictionary<AudioChannel, string>>();

		public void PlaySound(XEntity entity, AudioChannel channel, string location)
		{
			Dictionary<AudioChannel, string> sounds;
			if (!this._entitySounds.TryGetValue(entity, out sounds))
			{
				sounds = new Dictionary<AudioChannel, string>();
				this._entitySounds[entity] = sounds;
			}
			sounds[channel] = location;
		}

		public void StopSound(XEntity entity, AudioChannel channel)
		{
			Dictionary<AudioChannel, string> sounds;
			if (this._entitySounds.TryGetValue(entity, out sounds))
			{
				sounds.Remove(channel);
			}
		}

		// While set, the scene's background music is paused.
		public bool BGMPaused { get; private set; }

		public void PauseBGM()
		{
			this.BGMPaused = true;
		}

		public void ResumeBGM()
		{
			this.BGMPaused = false;
		}
	}
}
