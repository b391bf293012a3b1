using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildDocument");

		public override uint ID
		{
			get { return XGuildDocument.uuID; }
		}

		// The guild notice of the last login; a player without a guild has none.
		public MyGuild MyGuild { get; private set; }

		public bool bInGuild
		{
			get { return this.MyGuild != null; }
		}

		public void InitData(PtcM2C_LoginGuildInfo roPtc)
		{
			this.MyGuild = roPtc.Data;
		}
	}
}
