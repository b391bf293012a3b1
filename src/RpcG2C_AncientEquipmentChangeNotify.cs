/*
 * Receives an ancient equipment change notification. DeSerialize replaces Data with the
 * protobuf-decoded payload, and Process passes the whole protocol object to the static handler.
 * That handler has an empty body, so the decoded notification is not applied to any client state
 * here.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 暗金装备发生变化通知
	/// </summary>
	//protocol_no:37019
	class PtcG2C_AncientEquipmentChangeNotify : Protocol 
	{
		//public field
		public TALNEVEX.AncientEquipmentChangeNotify Data = new TALNEVEX.AncientEquipmentChangeNotify();
	
		//public method
		public PtcG2C_AncientEquipmentChangeNotify()
		{
		}
	
		override public uint GetProtoType()
		{
			// Returns the same constant for every instance.
			return 37019;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.AncientEquipmentChangeNotify>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.AncientEquipmentChangeNotify>(stream);
		}
		
		override public void Process()
		{
			// The handler receives the protocol object itself, not only Data.
			Process_PtcG2C_AncientEquipmentChangeNotify.Process(this);
		}
	};

	//public method:Process_PtcG2C_AncientEquipmentChangeNotify.Process
	class Process_PtcG2C_AncientEquipmentChangeNotify
	{
		public static void Process(PtcG2C_AncientEquipmentChangeNotify roPtc)
		{
		}
	}
}
