/*
 * Receives the GM flag for a custom room. DeSerialize replaces Data with the protobuf-decoded
 * payload, and Process calls the static handler. The handler copies Data.isgmcreate into the
 * custom battle document's IsCreateGM, and no other field is read.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 通知自定义房间GM标识
	/// </summary>
	//protocol_no:65108
	class PtcM2C_CustomBattleGMNotify : Protocol 
	{
		//public field
		public TALNEVEX.CustomBattleGMNotify Data = new TALNEVEX.CustomBattleGMNotify();
	
		//public method
		public PtcM2C_CustomBattleGMNotify()
		{
		}
	
		override public uint GetProtoType()
		{
			return 65108;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.CustomBattleGMNotify>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			// Replaces Data wholesale on each notification.
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.CustomBattleGMNotify>(stream);
		}
		
		override public void Process()
		{
			Process_PtcM2C_CustomBattleGMNotify.Process(this);
		}
	};

	//public method:Process_PtcM2C_CustomBattleGMNotify.Process
	class Process_PtcM2C_CustomBattleGMNotify
	{
		public static void Process(PtcM2C_CustomBattleGMNotify roPtc)
		{
			// Overwrites the flag on every notification, so the latest notification decides its
			// value.
			XDocuments.GetSpecificDocument<XCustomBattleDocument>(XCustomBattleDocument.uuID).IsCreateGM = roPtc.Data.isgmcreate;
		}
	}
}
