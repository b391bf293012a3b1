/*
 * Receives the notice sent after entering a custom room. DeSerialize replaces Data with the
 * protobuf-decoded payload, and Process forwards the protocol object to the static handler. That
 * handler's body is empty, so the payload is decoded but not applied anywhere here.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 自定义房间入场后告知客户端
	/// </summary>
	//protocol_no:34402
	class PtcG2C_CustomBattleLoadingNtf : Protocol 
	{
		//public field
		public TALNEVEX.CustomBattleLoadingNtf Data = new TALNEVEX.CustomBattleLoadingNtf();
	
		//public method
		public PtcG2C_CustomBattleLoadingNtf()
		{
		}
	
		override public uint GetProtoType()
		{
			return 34402;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.CustomBattleLoadingNtf>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			// Each call replaces Data with a new object.
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.CustomBattleLoadingNtf>(stream);
		}
		
		override public void Process()
		{
			// Passes this, so the handler could read Data and any other member of the protocol.
			Process_PtcG2C_CustomBattleLoadingNtf.Process(this);
		}
	};

	//public method:Process_PtcG2C_CustomBattleLoadingNtf.Process
	class Process_PtcG2C_CustomBattleLoadingNtf
	{
		public static void Process(PtcG2C_CustomBattleLoadingNtf roPtc)
		{
		}
	}
}
