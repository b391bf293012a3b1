/*
 * Handles a server praise push that sets the screenshot share index and may show a share prompt. A
 * nest or dragon index already set blocks the push. Pandora and sprite types only record the
 * background type and sprite id, and only while in the hall. Other types open the link share view,
 * or cache it for the hall when in a PVP or PVE scene, but only if that system is open.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcG2C_PushPraiseNtf : Protocol
	{
		public TALNEVEX.PushPraise Data = new TALNEVEX.PushPraise();
		public override uint GetProtoType()
		{
			return 5686u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.PushPraise>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_PushPraiseNtf.Process(this);
		}
	}
	class Process_PtcG2C_PushPraiseNtf
	{
		public static void Process(PtcG2C_PushPraiseNtf roPtc)
		{
			XSingleton<XDebug>.singleton.AddLog("Process_PtcG2C_PushPraiseNtf: ", roPtc.Data.type.ToString());
			// A pending nest or dragon share index is kept, so this push is dropped without
			// overwriting it.
			if (XScreenShotShareDocument.ShareIndex == TALNEVEX.CommentType.COMMENT_NEST || XScreenShotShareDocument.ShareIndex == TALNEVEX.CommentType.COMMENT_DRAGON)
				return;
			XScreenShotShareDocument.ShareIndex = roPtc.Data.type;
			// Pandora and sprite pushes never open the share view here; outside the hall they
			// change only the index.
			if (XScreenShotShareDocument.ShareIndex == TALNEVEX.CommentType.COMMENT_PANDORA || XScreenShotShareDocument.ShareIndex == TALNEVEX.CommentType.COMMENT_SPRITE)
			{
				if (XSingleton<XGame>.singleton.CurrentStage.Stage == EXStage.Hall)
				{
					XScreenShotShareDocument doc = XDocuments.GetSpecificDocument<XScreenShotShareDocument>(XScreenShotShareDocument.uuID);
					doc.CurShareBgType = (XScreenShotShareDocument.ShareIndex == TALNEVEX.CommentType.COMMENT_PANDORA ? ShareBgType.BG_PANDORA : ShareBgType.BG_SPRITE);
					doc.SpriteID = roPtc.Data.spriteid;
					XSingleton<XDebug>.singleton.AddLog(" " + doc.CurShareBgType + "  " + doc.SpriteID);
				}
				return;
			}
			if (!XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Link_Share))
			{
				return;
			}
			if (XSingleton<XSceneMgr>.singleton.IsPVPScene() || XSingleton<XSceneMgr>.singleton.IsPVEScene())
			{
				XSingleton<XUICacheMgr>.singleton.CacheUI(XSysDefine.XSys_Link_Share, EXStage.Hall);
			}
			else
			{
				XScreenShotShareDocument.DoShowShare();
			}
		}
	}
}
