/*
 * Receives platform share award information and hands it to the achievement document. DeSerialize
 * replaces Data with the protobuf-decoded payload. Process then calls the static handler, which
 * looks up the document by uuID and passes Data to UpdateShareRewardsInfo.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	//protocol_no:24055
	class PtcG2C_PlatformShareAwardNtf : Protocol 
	{
		//public field
		public TALNEVEX.PlatformShareAwardPara Data = new TALNEVEX.PlatformShareAwardPara();
	
		//public method
		public PtcG2C_PlatformShareAwardNtf()
		{
		}
	
		override public uint GetProtoType()
		{
			return 24055;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.PlatformShareAwardPara>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			// Replaces Data, so the handler always sees the payload of the message just received.
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.PlatformShareAwardPara>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_PlatformShareAwardNtf.Process(this);
		}
	};

	//public method:Process_PtcG2C_PlatformShareAwardNtf.Process
	class Process_PtcG2C_PlatformShareAwardNtf
	{
		public static void Process(PtcG2C_PlatformShareAwardNtf roPtc)
		{
			// Data is passed as decoded, with no checks in this handler, and the document is
			// looked up on every notification.
			XDocuments.GetSpecificDocument<XAchievementDocument>(XAchievementDocument.uuID).UpdateShareRewardsInfo(roPtc.Data);	
		}
	}
}
