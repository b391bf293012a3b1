/*
 * Requests a unit's appearance: the argument type is GetUnitAppearanceNewStringArg but the reply
 * is decoded as GetUnitAppearanceRes, and after base processing both go to
 * Process_RpcC2M_GetUnitAppearanceNewString.OnReply.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
    /// <summary>
    /// 获取玩家外观
    /// </summary>
    class RpcC2M_GetUnitAppearanceNewString : Rpc
    {
        /// <summary>
        /// Its type does not follow the argument's naming; DeSerialize and the OnReply parameter
        /// use this same type.
        /// </summary>
        public GetUnitAppearanceRes oRes;
        public GetUnitAppearanceNewStringArg oArg = new GetUnitAppearanceNewStringArg();

        public RpcC2M_GetUnitAppearanceNewString()
            : base()
        {
        }

        public override uint GetRpcType()
        {
            return 36745u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<GetUnitAppearanceNewStringArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            // The type read here must match oRes and the OnReply parameter, or the assignment and
            // handler call no longer line up.
            oRes = Serializer.Deserialize<GetUnitAppearanceRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetUnitAppearanceNewString.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetUnitAppearanceNewString.OnTimeout(oArg);
        }
    }

    /// <summary>
    /// 客户端处理服务器回包
    /// </summary>
    class Process_RpcC2M_GetUnitAppearanceNewString
    {
        public static void OnReply(GetUnitAppearanceNewStringArg oArg, GetUnitAppearanceRes oRes)
        {
        }

        public static void OnTimeout(GetUnitAppearanceNewStringArg oArg)
        {

        }
    }

}
