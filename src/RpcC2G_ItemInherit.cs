/*
 * Sends an item inherit request and passes the decoded reply to the equipment inherit document.
 * Serialize writes oArg, DeSerialize fills oRes, and Process runs base.Process before it forwards
 * both to Process_RpcC2G_ItemInherit.OnReply.
 */
using System;
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using System.Diagnostics;

namespace XMainClient
{
	class RpcC2G_ItemInherit : Rpc
	{
		public TALNEVEX.ItemInheritArg oArg = new TALNEVEX.ItemInheritArg();
		/// <summary>
		/// Null until DeSerialize decodes a reply.
		/// </summary>
		public TALNEVEX.ItemInheritRes oRes = null;

		public RpcC2G_ItemInherit()
		{
		}

		public override uint GetRpcType()
		{
			return 16830u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ItemInheritArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.ItemInheritRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2G_ItemInherit.OnReply(oArg, oRes);
		}

		public override void OnTimeout(System.Object args)
		{
			Process_RpcC2G_ItemInherit.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_ItemInherit
	{
		public static void OnReply(TALNEVEX.ItemInheritArg oArg, TALNEVEX.ItemInheritRes oRes)
		{
			// The whole reply, including its result code, goes to OnInheritBack. This handler
			// inspects none of it.
			XEquipInheritDoc.Doc.OnInheritBack(oRes);
		}

		public static void OnTimeout(TALNEVEX.ItemInheritArg oArg)
		{
			
		}
	}
}
