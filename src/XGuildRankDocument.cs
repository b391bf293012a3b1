/*
 * Keeps the latest guild rank reply. Each ReceiveGuildRankInfo call replaces it as received, with
 * no result check, and the value is null until the first call.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildRankDocument");

		public override uint ID
		{
			get
			{
				return XGuildRankDocument.uuID;
			}
		}

		public ReqGuildRankInfoRes GuildRankInfo { get; private set; }

		public void ReceiveGuildRankInfo(ReqGuildRankInfoRes oRes)
		{
			this.GuildRankInfo = oRes;
		}
	}
}
