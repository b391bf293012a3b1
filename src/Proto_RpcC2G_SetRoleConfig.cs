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
    class RpcC2G_SetRoleConfig : Rpc
    {
        public TALNEVEX.SetRoleConfigReq oArg = new TALNEVEX.SetRoleConfigReq();
        public TALNEVEX.SetRoleConfigRes oRes = new TALNEVEX.SetRoleConfigRes();

        public RpcC2G_SetRoleConfig()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x89EA;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.SetRoleConfigReq>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.SetRoleConfigRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_SetRoleConfig.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_SetRoleConfig.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_SetRoleConfig
    {
        public static void OnReply(TALNEVEX.SetRoleConfigReq oArg, TALNEVEX.SetRoleConfigRes oRes)
        {
            // Enum.Parse throws if oArg.type is not an XOptionsDefine name, so the request must
            // carry the enum name as text.
            XOptionsDefine opDef = (XOptionsDefine)Enum.Parse(typeof(XOptionsDefine), oArg.type);
            // Only options strictly between OD_CLOSE_PWDPROTECT and OD_SAFETY_EMAIL are handled;
            // any other option's reply is ignored, even on error.
            bool flag = opDef > XOptionsDefine.OD_CLOSE_PWDPROTECT && opDef < XOptionsDefine.OD_SAFETY_EMAIL;
            if (flag)
            {
                if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_SUCCESS)
                {
                    // A successful change proves the password was accepted, so it marks it
                    // verified and stops skipping the prompt.
                    XOptionsDocument.Doc.IsVerifiedPassword = true;
                    XOptionsDocument.Doc.IsSkipPassword = false;
                    // int.Parse throws on a non-numeric value, so oArg.value must hold a whole
                    // number for these options.
                    XOptionsDocument.Doc.OnlySetValue(opDef, int.Parse(oArg.value));
                    // The password panel is redrawn only when it is the open tab, so a hidden view
                    // is left alone.
                    bool flag1 = XOptionsView.singleton.IsVisible() && XOptionsView.singleton.CurrentTab == OptionsTab.PasswordTab;
                    if (flag1)
                    {
                        XOptionsView.singleton.ShowPasswordPanel();
                    }
                }
                else
                {
                    bool flag2 = oRes.errorcode == TALNEVEX.ErrorCode.ERR_PASSWORDPROTECT_VERIFYED;
                    if (flag2)
                    {
                        // This error clears both flags, so the next protected change asks for the
                        // password again.
                        XOptionsDocument.Doc.IsSkipPassword = false;
                        XOptionsDocument.Doc.IsVerifiedPassword = false;
                    }
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                }
            }
        }

        public static void OnTimeout(TALNEVEX.SetRoleConfigReq oArg)
        {
        }
    }
}
