/*
 * Builds a protobuf request to buy ancient equipment and reads the reply into oRes. Process runs
 * base.Process and then the static OnReply, and OnTimeout calls its static counterpart. Both of
 * those handlers have empty bodies, so neither a reply nor a timeout changes client state through
 * this class beyond what base.Process does.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 购买暗金装备
	/// </summary>
	class RpcC2G_BuyAncientEquipment : Rpc
	{
		public BuyAncientEquipmentRes oRes = null;
	
		/// <summary>
		/// Created along with the instance, so callers fill its fields before the request is
		/// serialized.
		/// </summary>
		public BuyAncientEquipmentArg oArg = new BuyAncientEquipmentArg();
	
		public RpcC2G_BuyAncientEquipment()
		{
		}
	
		override public uint GetRpcType()
		{
			return 1554;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			// Reads oArg at the moment of serialization, so changes made to oArg afterwards are
			// not in the written bytes.
			global::ProtoBuf.Serializer.Serialize<BuyAncientEquipmentArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			// Each call replaces oRes with a fresh object.
			oRes = global::ProtoBuf.Serializer.Deserialize<BuyAncientEquipmentRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_BuyAncientEquipment.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_BuyAncientEquipment.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_BuyAncientEquipment.OnReply, Process_RpcC2G_BuyAncientEquipment.OnTimeout
	class Process_RpcC2G_BuyAncientEquipment
	{
			public static void OnReply(BuyAncientEquipmentArg oArg, BuyAncientEquipmentRes oRes)
			{
			}
	
			public static void OnTimeout(BuyAncientEquipmentArg oArg)
			{
			}
	}
}
