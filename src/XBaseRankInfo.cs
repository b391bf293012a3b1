using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// One entry of a rank list: the role (or guild) it names, its place and the value the board
	/// ranks by. Each board's entry class fills it from the record its reply carries.
	/// </summary>
	public class XBaseRankInfo
	{
		public ulong id;

		public ulong value;

		public string name;

		public string formatname;

		public uint rank;

		public uint guildicon;

		public string guildname;

		public uint startType;

		public virtual void ProcessData(RankData data)
		{
			this.id = data.RoleId;
			this.name = data.RoleName;
			this.formatname = this.GetUnderLineName(this.name);
			this.rank = data.Rank;
		}

		public virtual string GetValue()
		{
			return this.value.ToString();
		}

		// Names in a list are underlined, as links to the role.
		public string GetUnderLineName(string name)
		{
			return "[u]" + name + "[/u]";
		}
	}
}
