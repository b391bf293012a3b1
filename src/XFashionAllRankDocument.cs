using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Stands in for the class of FashionAllRankDocument.cs (fashion ranking feature), which needs
	/// its rank view to compile; the rank reply router reaches it. This file goes when that one
	/// comes into the build.
	/// </summary>
	internal class XFashionAllRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFashionAllRankDocument");

		public override uint ID
		{
			get
			{
				return XFashionAllRankDocument.uuID;
			}
		}

		public ClientQueryRankListArg RankArg { get; private set; }

		public ClientQueryRankListRes RankRes { get; private set; }

		public void OnGetRankData(ClientQueryRankListArg oArg, ClientQueryRankListRes oRes)
		{
			this.RankArg = oArg;
			this.RankRes = oRes;
		}
	}
}
