/*
 * Receives a brief notice and passes its time value to the team document. DeSerialize replaces
 * Data with the protobuf-decoded TarjaBrief, and Process calls the static handler. The handler
 * looks up the team document by uuID and calls SetTarja with Data.time.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	//protocol_no:35068
	class PtcM2C_TarjaBriefNtf : Protocol 
	{
		//public field
		public TALNEVEX.TarjaBrief Data = new TALNEVEX.TarjaBrief();
	
		//public method
		public PtcM2C_TarjaBriefNtf()
		{
		}
	
		override public uint GetProtoType()
		{
			return 35068;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.TarjaBrief>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			// Each notification replaces Data with a freshly decoded object.
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.TarjaBrief>(stream);
		}
		
		override public void Process()
		{
			Process_PtcM2C_TarjaBriefNtf.Process(this);
		}
	};

	//public method:Process_PtcM2C_TarjaBriefNtf.Process
	class Process_PtcM2C_TarjaBriefNtf
	{
		public static void Process(PtcM2C_TarjaBriefNtf roPtc)
		{
			XTeamDocument teamDoc = XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID);
			// Only the time field is read; any other fields of the brief are not used here.
			teamDoc.SetTarja(roPtc.Data.time);
		}
	}
}
