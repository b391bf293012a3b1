/*
 * Receives the PaySpecialClientData payload from the server and, when processed, passes the whole
 * message object to XTimeLimitGiftDocument, which reads Data from it.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	限时礼包	客户端		下发给客户端
	class PtcG2C_PaySpecial : Protocol
	{
		public PaySpecialClientData Data = new PaySpecialClientData();
		
		public PtcG2C_PaySpecial() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 2630u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PaySpecialClientData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<PaySpecialClientData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_PaySpecial.Process(this);
		}
	}

	class Process_PtcG2C_PaySpecial
	{
		public static void Process(PtcG2C_PaySpecial roPtc)
		{
			// Hands over roPtc rather than roPtc.Data; if DeSerialize has not run, the document
			// sees the empty initial Data.
			XTimeLimitGiftDocument.Doc.SetPaySpecialNtf(roPtc);
		}
	}
}
