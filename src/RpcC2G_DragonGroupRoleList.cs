/*
 * Wraps the dragon group role list call. oArg is sent through Serialize and the decoded reply
 * lands in oRes. After base.Process, both reach the role list processor, which screens out null
 * and invalid-request replies.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_DragonGroupRoleList : Rpc
	{
		public TALNEVEX.DragonGroupRoleListS2C oRes;
		public TALNEVEX.DragonGroupRoleListC2S oArg = new TALNEVEX.DragonGroupRoleListC2S();

		public override uint GetRpcType()
		{
			return 29660u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.DragonGroupRoleListC2S>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.DragonGroupRoleListS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_DragonGroupRoleList.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The args parameter is unused; the timeout handler receives oArg and does nothing with
		/// it.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_DragonGroupRoleList.OnTimeout(this.oArg);
		}
	}
}
