/*
 * Request and reply wrapper for entering the battle ready scene. oArg is written with
 * protobuf-net, DeSerialize sets oRes, and Process forwards both after base.Process, where the
 * handler treats a null oRes as a failure.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2M_EnterBattleReadyScene : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2M_EnterBattleReadyScene()
			: base()
		{
		}

		public TALNEVEX.EnterBattleReadySceneArg oArg = new TALNEVEX.EnterBattleReadySceneArg();

		/// <summary>
		/// Starts null, so the reply handler checks oRes for null before it reads the error.
		/// </summary>
		public TALNEVEX.EnterBattleReadySceneRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0xd7c1;
		}
		/*}}*/

		public override void Serialize(System.IO.MemoryStream stream)
		{
			/*{{AUTO*/
			Serializer.Serialize(stream, oArg);
			/*}}*/
		}

        /*RpcResClass::Deserialize*/
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
/*{{AUTO*/
			oRes = Serializer.Deserialize<TALNEVEX.EnterBattleReadySceneRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// The base step precedes the handler call.
			base.Process();
			Process_RpcC2M_EnterBattleReadyScene.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_EnterBattleReadyScene.OnTimeout(oArg);
		}
	}
}
/* GEN END */
