using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// A guild fishing buff that the server gave, with the stage the fishing dialog has it at.
	/// </summary>
	internal class BuffData
	{
		public BuffData(GuildBuffData buff, GuildBuffStage stage)
		{
			this.Buff = buff;
			this.Stage = stage;
		}

		public GuildBuffData Buff { get; set; }

		public GuildBuffStage Stage { get; set; }
	}
}
