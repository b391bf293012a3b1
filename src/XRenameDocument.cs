using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRenameDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRenameDocument");

		public override uint ID
		{
			get
			{
				return XRenameDocument.uuID;
			}
		}

		public ChangeNameArg LastRenameArg { get; private set; }

		public ChangeNameRes LastRenameRes { get; private set; }

		public uint PlayerRenameTimes { get; private set; }

		public string GuildName { get; private set; }

		public void ReceivePlayerCostRename(ChangeNameArg oArg, ChangeNameRes oRes)
		{
			this.LastRenameArg = oArg;
			this.LastRenameRes = oRes;
		}

		public void SetPlayerRenameTimes(uint count)
		{
			this.PlayerRenameTimes = count;
		}

		public void NotifyGuildNewName(string name)
		{
			this.GuildName = name;
		}
	}
}
