/*
 * Request to smelt sprite equipment: Serialize writes oArg, the SmeltSpriteEquipRes reply is read
 * into oRes, and Process_RpcC2G_SmeltSpriteEquip receives both on reply, or oArg alone on timeout.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;


namespace XMainClient
{
	// C2G请求熔炼精灵装备
	class RpcC2G_SmeltSpriteEquip : Rpc
	{
		public SmeltSpriteEquipRes oRes;
		public SmeltSpriteEquipArg oArg = new SmeltSpriteEquipArg();

		public RpcC2G_SmeltSpriteEquip()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 38852u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SmeltSpriteEquipArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<SmeltSpriteEquipRes>(stream);
		}

		public override void Process()
		{
			// The base call comes before the handler, so base Rpc processing finishes first.
			base.Process();
			Process_RpcC2G_SmeltSpriteEquip.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SmeltSpriteEquip.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_SmeltSpriteEquip
	{
		public static void OnReply(SmeltSpriteEquipArg oArg, SmeltSpriteEquipRes oRes)
		{
		}

		public static void OnTimeout(SmeltSpriteEquipArg oArg)
		{

		}
	}

}
