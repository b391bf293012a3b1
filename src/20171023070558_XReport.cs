/*
 * Defines the battle report request sent to the game server. RpcC2G_ReportBattle serializes its
 * ReportBattleArg with ProtoBuf when sent and decodes any reply into a ReportBattleRes. Process
 * and OnTimeout forward to Process_RpcC2G_ReportBattle, whose two handlers have empty bodies, so
 * neither a reply nor a timeout changes client state here.
 */
using System;
using TALNEVEX;
namespace XMainClient
{
    // PROTOCOL RPC

    // New Protocol for ReportBattle request
    internal class RpcC2G_ReportBattle : Rpc
    {
        // Online Game Arg
        public TALNEVEX.ReportBattleArg oArg = new TALNEVEX.ReportBattleArg();
        // Online Game Res
        public TALNEVEX.ReportBattleRes oRes = new TALNEVEX.ReportBattleRes();

        public override uint GetRpcType() { return 21292; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ReportBattleRes>(stream);}
        public override void Process()
        {
            // base.Process runs before the reply handler, the same order every request type in
            // these files follows.
            base.Process();
            Process_RpcC2G_ReportBattle.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_ReportBattle.OnTimeout(this.oArg);
        }
    }

    // New Process for ReportBattle request
    internal class Process_RpcC2G_ReportBattle
    {
        public static void OnReply(TALNEVEX.ReportBattleArg oArg, TALNEVEX.ReportBattleRes oRes)
        {
        }

        public static void OnTimeout(TALNEVEX.ReportBattleArg oArg)
        {
        }
    }
}
