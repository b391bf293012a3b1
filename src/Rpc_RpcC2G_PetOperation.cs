using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    class RpcC2G_PetOperation : Rpc
    {
        public TALNEVEX.PetOperationArg oArg = new TALNEVEX.PetOperationArg();
        public TALNEVEX.PetOperationRes oRes = new TALNEVEX.PetOperationRes();

        public RpcC2G_PetOperation()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x70B9;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.PetOperationArg>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.PetOperationRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_PetOperation.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_PetOperation.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_PetOperation
    {
        public static void OnReply(TALNEVEX.PetOperationArg oArg, TALNEVEX.PetOperationRes oRes)
        {
            // Any failure shows a tip and stops, so the pet document only sees successful replies.
            if(oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XPetDocument doc = XDocuments.GetSpecificDocument<XPetDocument>(XPetDocument.uuID);
            // Routes by the operation that was sent, not by anything in the reply, so oArg.type
            // must be the operation requested.
            switch (oArg.type)
            {
                case TALNEVEX.PetOP.PetFellow:
                    doc.OnMount(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.PetFight:
                    doc.OnFight(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.PetRelease:
                    doc.OnRelease(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.ExpandSeat:
                    doc.OnBuySeat(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.PetTouch:
                    doc.OnPetTouch(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.SetPetPairRide:
                    doc.OnReqSetTravelSetBack(oArg, oRes);
                    break;
                case TALNEVEX.PetOP.QueryPetPairRideInvite:
                    doc.OnReqReqInviteListBack(oArg, oRes);
                    break;
                // These two handlers take no arguments and use neither the request nor the reply.
                case TALNEVEX.PetOP.OffPetPairRide:
                    doc.OnReqOffPetPairRideBack();
                    break;
                case TALNEVEX.PetOP.IgnorePetPairRideInvite:
                    doc.OnReqIgnoreAllBack();
                    break;
                // Other operation types succeed with no client update.
                default:
                    break;
            }
        }

        public static void OnTimeout(TALNEVEX.PetOperationArg oArg)
        {
        }
    }
}
