using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Plays the game's sounds. Sounds are art, which this build does not hold: what plays on each
	/// channel is kept, and nothing is heard.
	/// </summary>
	internal class XAudioMgr : XSingleton<XAudioMgr>
	{
		private readonly Dictionary<AudioChannel, string> _uiSounds = new Dictionary<AudioChannel, string>();

		public string LastUISound { get; private set; }

		// The UI sound playing on each channel.
		public IReadOnlyDictionary<AudioChannel, string> UISounds
		{
			get
			{
				return this._uiSounds;
			}
		}

		// No caller shows what the bool selects; nothing here depends on it. A call that names no
		// channel plays on the UI channel.
		public void PlayUISound(string location, bool flag = true, AudioChannel channel = AudioChannel.UI)
		{
			this.LastUISound = location;
			this._uiSounds[channel] = location;
		}

		public void StopUISound()
		{
			this._uiSounds.Clear();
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
