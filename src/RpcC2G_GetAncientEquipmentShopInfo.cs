/*
 * Requests ancient equipment shop information. oArg is written with protobuf when the request is
 * sent, and the reply stream is read into oRes. Process runs base.Process and then the static
 * OnReply, but OnReply and OnTimeout both have empty bodies. As a result, neither the reply nor a
 * timeout reaches any document from here.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 获取暗金商店信息
	/// </summary>
	class RpcC2G_GetAncientEquipmentShopInfo : Rpc
	{
		public GetAncientEquipmentShopInfoRes oRes = null;
	
		/// <summary>
		/// Allocated with the request object, so fields set by the caller before sending are what
		/// Serialize writes.
		/// </summary>
		public GetAncientEquipmentShopInfoArg oArg = new GetAncientEquipmentShopInfoArg();
	
		public RpcC2G_GetAncientEquipmentShopInfo()
		{
		}
	
		override public uint GetRpcType()
		{
			return 33571;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetAncientEquipmentShopInfoArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetAncientEquipmentShopInfoRes>(stream);
		}
	
		override public void Process()
		{
			// Runs before the static reply handler, matching the order used by every request class
			// in these files.
			base.Process();
			Process_RpcC2G_GetAncientEquipmentShopInfo.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetAncientEquipmentShopInfo.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetAncientEquipmentShopInfo.OnReply, Process_RpcC2G_GetAncientEquipmentShopInfo.OnTimeout
	class Process_RpcC2G_GetAncientEquipmentShopInfo
	{
			/// <summary>
			/// The deserialized reply arrives here and nothing further is done with it.
			/// </summary>
			public static void OnReply(GetAncientEquipmentShopInfoArg oArg, GetAncientEquipmentShopInfoRes oRes)
			{
			}
	
			public static void OnTimeout(GetAncientEquipmentShopInfoArg oArg)
			{
			}
	}
}
