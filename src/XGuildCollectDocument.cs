/*
 * Keeps the guild party receive counts. QueryGetRewardCount sends the request, and OnUseCountGet
 * stores the list that comes back in UseCounts, which stays null until the first reply arrives.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildCollectDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildCollectDocument");

		public override uint ID
		{
			get
			{
				return XGuildCollectDocument.uuID;
			}
		}

		public List<uint> UseCounts { get; private set; }

		public void QueryGetRewardCount()
		{
			RpcC2G_GetGuildPartyReceiveInfo rpc = new RpcC2G_GetGuildPartyReceiveInfo();
			// The counts are not returned here; UseCounts changes only when OnUseCountGet is
			// called.
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnUseCountGet(List<uint> receives)
		{
			// The caller's list is kept by reference, so a null argument leaves UseCounts null.
			this.UseCounts = receives;
		}
	}
}
