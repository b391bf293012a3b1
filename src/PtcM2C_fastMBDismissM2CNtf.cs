/*
 * Dismisses a quick team battle. The FMDArg payload is decoded, and then Process hides the quick
 * confirmation dialog and shows a tip naming the role that quit.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_fastMBDismissM2CNtf : Protocol
	{
		public PtcM2C_fastMBDismissM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 38301;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<FMDArg>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<FMDArg>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_fastMBDismissM2CNtf.Process(this);
		}

		public FMDArg Data = new FMDArg();
	}

	class Process_PtcM2C_fastMBDismissM2CNtf
	{
		public static void Process(PtcM2C_fastMBDismissM2CNtf roPtc)
		{
            // Passing false hides the dialog that PtcM2C_FastMBConfirmM2CNtf opened.
            UICommon.DlgBase<XTeamBattleQuickConfirmView, XTeamBattleQuickConfirmBehaviour>.singleton.SetVisibleWithAnimation(false);
            // The TEAM_QUICKBATTLE_DISMISS string gets quitRoleName as its only format argument
            // before it is shown.
            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TEAM_QUICKBATTLE_DISMISS", new object[] { roPtc.Data.quitRoleName }), "fece00");
		}
	}
}
