using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEmblemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEmblemDocument");

		public override uint ID
		{
			get
			{
				return XEmblemDocument.uuID;
			}
		}

		public static XEmblemDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XEmblemDocument.uuID) as XEmblemDocument;
			}
		}

		public BuyExtraSkillEmblemSlotRes SlottingReply { get; private set; }

		// The handler checks nothing, so the raw reply, failures included, is kept as sent.
		public void OnEmbleSlottingBack(BuyExtraSkillEmblemSlotRes oRes)
		{
			this.SlottingReply = oRes;
		}

		// The saved pages of the emblems, as the server sent them.
		public List<CutPageInfo> Pages { get; private set; } = new List<CutPageInfo>();

		public void SetPage(List<CutPageInfo> infos)
		{
			this.Pages = infos;
		}

		// The cut page the server last put in use, with the request that asked for it.
		public UseCutPageArg CutPageUseArg { get; private set; }

		public UseCutPageRes CutPageUseReply { get; private set; }

		public void ResSetCutPageUse(UseCutPageArg oArg, UseCutPageRes oRes)
		{
			this.CutPageUseArg = oArg;
			this.CutPageUseReply = oRes;
		}


		// The cut page the server last sent for emblems.
		public CutPageInfo Page { get; private set; }

		public void SetPage(CutPageInfo info)
		{
			this.Page = info;
		}
	}
}
