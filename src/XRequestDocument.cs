using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRequestDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRequestDocument");

		public override uint ID
		{
			get
			{
				return XRequestDocument.uuID;
			}
		}

		public int MainInterfaceNum { get; private set; }

		public List<ulong> RequestRoleIDs { get; private set; } = new List<ulong>();

		public void SetMainInterfaceNum(int num)
		{
			this.MainInterfaceNum = num;
		}

		// all clears every request; otherwise only the request launched by roleID goes.
		public void RemoveList(bool all, ulong roleID)
		{
			if (all)
			{
				this.RequestRoleIDs.Clear();
			}
			else
			{
				this.RequestRoleIDs.Remove(roleID);
			}
			this.MainInterfaceNum = this.RequestRoleIDs.Count;
		}

		// The exchange requests of the guild party, replacing those held; each is known by the
		// role that launched it.
		public void OnRequestListGet(List<GuildCampPartyReqInfo> infos)
		{
			this.RequestRoleIDs.Clear();
			for (int i = 0; i < infos.Count; i++)
			{
				this.RequestRoleIDs.Add(infos[i].lauch_role_id);
			}
			this.MainInterfaceNum = this.RequestRoleIDs.Count;
		}
	}
}
