using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PandoraDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("PandoraDocument");

		public override uint ID
		{
			get
			{
				return PandoraDocument.uuID;
			}
		}

		// The Pandora heart and the fire item of the draw asked for last.
		public PandoraLotteryArg PandoraData { get; private set; } = new PandoraLotteryArg();

		// The items the last draw gave.
		public List<ItemBrief> LotteryResult { get; } = new List<ItemBrief>();

		public void ReqPandoraLottery(uint pandoraID, uint fireID)
		{
			RpcC2G_PandoraLottery rpc = new RpcC2G_PandoraLottery();
			rpc.oArg.PandoraID = pandoraID;
			rpc.oArg.FireID = fireID;
			this.PandoraData = rpc.oArg;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void GetPandoraLotteryResult(List<ItemBrief> items)
		{
			this.LotteryResult.Clear();
			this.LotteryResult.AddRange(items);
		}
	}
}
