using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's guild: whether the player is in one and its level.
	/// </summary>
	internal class XGuildDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildDocument");

		public override uint ID
		{
			get
			{
				return XGuildDocument.uuID;
			}
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		public static GuildConfigTable GuildConfig = new GuildConfigTable();

		public static void Execute(OnLoadedCallback callback = null)
		{
			XGuildDocument.AsyncLoader.AddTask("Table/GuildConfig", XGuildDocument.GuildConfig, false);
			XGuildDocument.AsyncLoader.Execute(callback);
		}

		// The guild notice of the last login; a player without a guild has none.
		public MyGuild MyGuild { get; private set; }

		// Set by the guild notice of the login, cleared when the player leaves the guild.
		public bool bInGuild;

		public uint Level;

		// Set when the guild hall is entered to go fishing there.
		public bool EnterForFishing;

		public void InitData(PtcM2C_LoginGuildInfo roPtc)
		{
			this.MyGuild = roPtc.Data;
			this.bInGuild = this.MyGuild != null;
			this.Level = this.MyGuild.level;
		}

		public bool CheckInGuild()
		{
			return this.bInGuild;
		}

		public bool CheckInGuildScene()
		{
			return XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_GUILD_HALL;
		}

		// The request that takes the player into the guild hall is not in the first commit, so a
		// player in a guild and outside its hall is only told so in the log.
		public void TryEnterGuildScene()
		{
			if (!this.CheckInGuild() || this.CheckInGuildScene())
			{
				return;
			}
			XSingleton<XDebug>.singleton.AddWarningLog("This build has no request to enter the guild hall.");
		}
	}
}
