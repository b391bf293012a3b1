/*
 * Handles a server notice carrying PkTimeoutNtf with type id 4963. Processing ignores the payload
 * and shows the MATCH_TIME_OUT string as a system tip. It then clears the qualifying document's
 * match time to 0 with its flag off, the same reset a successful PKREQ_REMOVEPK reply applies.
 */
using TALNEVEX;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	internal class PtcM2C_PkTimeoutM2CNtf : Protocol
	{
		public TALNEVEX.PkTimeoutNtf Data = new TALNEVEX.PkTimeoutNtf();

		public override uint GetProtoType()
		{
			return 4963u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.PkTimeoutNtf>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.PkTimeoutNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_PkTimeoutM2CNtf.Process(this);
		}
	}
	internal class Process_PtcM2C_PkTimeoutM2CNtf
	{
		public static void Process(PtcM2C_PkTimeoutM2CNtf roPtc)
		{
			XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("MATCH_TIME_OUT"), "fece00");
			XQualifyingDocument specificDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
			specificDocument.SetMatchTime(0u, false);
		}
	}
}
