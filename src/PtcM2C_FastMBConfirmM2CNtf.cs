/*
 * A notification that opens the quick team battle confirmation dialog. The FMBArg payload is
 * decoded, but Process ignores it and only shows the dialog with its animation.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_FastMBConfirmM2CNtf : Protocol
	{
		public PtcM2C_FastMBConfirmM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 58099;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<FMBArg>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<FMBArg>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_FastMBConfirmM2CNtf.Process(this);
		}

		public FMBArg Data = new FMBArg();
	}

	class Process_PtcM2C_FastMBConfirmM2CNtf
	{
		public static void Process(PtcM2C_FastMBConfirmM2CNtf roPtc)
		{
            // PtcM2C_fastMBDismissM2CNtf's handler hides this same dialog by passing false.
            UICommon.DlgBase<XTeamBattleQuickConfirmView, XTeamBattleQuickConfirmBehaviour>.singleton.SetVisibleWithAnimation(true);
		}
	}
}
