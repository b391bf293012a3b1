using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Stands in for the request of XRankRpc.cs (the rank reply router of protocols-aggregate-b,
	/// which needs the documents of many other rank lists). It routes the charm rankings as that
	/// file does; this file goes when XRankRpc.cs comes into the build.
	/// </summary>
	internal class RpcC2M_ClientQueryRankListNtf : Rpc
	{
		public ClientQueryRankListArg oArg = new ClientQueryRankListArg();
		public ClientQueryRankListRes oRes;

		public override uint GetRpcType()
		{
			return 39913u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ClientQueryRankListArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<ClientQueryRankListRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			if (this.oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			switch ((RankeType)this.oRes.RankType)
			{
			case RankeType.CharmTotalRank:
			case RankeType.CharmWeekRank:
			case RankeType.CharmCrossTotalRank:
				XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID).OnGetRankData(this.oArg, this.oRes);
				return;
			}
			XSingleton<XDebug>.singleton.AddWarningLog("No rank list in this build takes rank type ", this.oRes.RankType.ToString());
		}

		public override void OnTimeout(object args)
		{
		}
	}
}
