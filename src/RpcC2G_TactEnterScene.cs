/*
 * Wraps the tact enter scene call. oArg starts as a new empty request and oRes receives the
 * protobuf-decoded reply. Process runs base.Process before the processor turns failures into
 * system tips.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_TactEnterScene : Rpc
	{
		/// <summary>
		/// Null until DeSerialize runs.
		/// </summary>
		public TALNEVEX.TactEnterSceneRes oRes;
		public TALNEVEX.TactEnterSceneArg oArg = new TALNEVEX.TactEnterSceneArg();

		public override uint GetRpcType()
		{
			return 27599u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.TactEnterSceneArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.TactEnterSceneRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TactEnterScene.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TactEnterScene.OnTimeout(this.oArg);
		}
	}
}
