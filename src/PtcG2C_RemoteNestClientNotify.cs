/*
 * Carries RemoteNestClentData from the server; Process routes the decoded message through the
 * static handler to XRemoteNestDocument.OnGetBaseInfo.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	RemoteNest基础信息通知	客户端		下发给客户端
	class PtcG2C_RemoteNestClientNotify : Protocol
	{
		public RemoteNestClentData Data = new RemoteNestClentData();
		
		public PtcG2C_RemoteNestClientNotify() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 48628u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RemoteNestClentData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<RemoteNestClentData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_RemoteNestClientNotify.Process(this);
		}
	}

	class Process_PtcG2C_RemoteNestClientNotify
	{
		public static void Process(PtcG2C_RemoteNestClientNotify roPtc)
		{
            // Passes the message rather than only its Data, so the document reads the payload off
            // roPtc.
            XRemoteNestDocument.Doc.OnGetBaseInfo(roPtc);
		}
	}
}
