/*
 * Applies the server's red-point hints to client systems. Each PtcG2C_HintNotify carries a list of
 * system ids and one isremove flag for the whole list. The handler walks the ids in order and
 * casts each to XSysDefine. It updates shop red points when the id is a shop, then runs one
 * per-system action chosen by a switch, and unlisted systems fall back to XGameSysMgr's generic
 * red-point state. Mail then also lights the chat view's mail marker, and every id ends with a
 * recalculation of its red-point state after its flag has been set.
 */
using TALNEVEX;
using XUtliPoolLib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for HintNotify notify
    internal class PtcG2C_HintNotify: Protocol
    {
        // Notify Data
        public TALNEVEX.HintNotify Data = new TALNEVEX.HintNotify();

        public override uint GetProtoType() { return 23114; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HintNotify>(stream);}
        public override void Process() {Process_PtcG2C_HintNotify.Process(this);}
    }
    // New Process for HintNotify notify
    internal class Process_PtcG2C_HintNotify
    {
        public static void Process(PtcG2C_HintNotify roPtc)
        {
            // An empty systemid list does nothing. With ids [A, B] and isremove true, both get the
            // same removal, because the flag is not per id.
            for (int i = 0; i < roPtc.Data.systemid.Count; i++)
            {
                // An id without a named XSysDefine value still passes through and reaches the
                // default case.
                XSysDefine system = (XSysDefine)roPtc.Data.systemid[i];

                //###商城特殊处理
                if (XDocuments.GetSpecificDocument<XNormalShopDocument>(XNormalShopDocument.uuID).IsShop(system))
                {
                    // This runs in addition to the switch below, not instead of it, so a shop id
                    // also gets whatever its case or the default does.
                    XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID).RefreshShopRedPoint(system, !roPtc.Data.isremove);
                }

                switch (system)
                {
                    case XSysDefine.XSys_GuildDragon:
                        // Here and in several cases below, the value written is the inverse of
                        // isremove: true when the hint is added, false when it is removed.
                        XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).bCanFight = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_GuildHall_SignIn:
                        // This is set to 0 whether the hint is being added or removed.
                        XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID).SignInSelection = 0;//可连续签到
                        break;
                    case XSysDefine.XSys_Qualifying:
                        // This is always set to true; isremove is not consulted for this system.
                        XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID).RedPoint = true;
                        break;
                    case XSysDefine.XSys_Welfare_GiftBag:
                        // Each welfare case registers the red point with both arguments true and
                        // ignores isremove, so a removal hint for them makes the same call as an
                        // add.
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_GiftBag, true, true);  
                        break;
                    case XSysDefine.XSys_Welfare_WeekGiftBag:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_WeekGiftBag, true, true); 
                        break;
                    case XSysDefine.XSys_Welfare_StarFund:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_StarFund, true, true); 
                        break;
                    case XSysDefine.XSys_Welfare_FirstRechange:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_FirstRechange, true, true); 
                        break;
                    case XSysDefine.XSys_Welfare_KingdomPrivilege_Adventurer:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_KingdomPrivilege_Adventurer, true, true);
                        break;
                    case XSysDefine.XSys_Welfare_KingdomPrivilege_Commerce:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_KingdomPrivilege_Commerce, true, true);
                        break;
                    case XSysDefine.XSys_Welfare_KingdomPrivilege_Court:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_KingdomPrivilege_Court, true, true);
                        break;
                    case XSysDefine.XSys_Welfare_NiceGirl:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_NiceGirl, true, true);
                        break;
                    case XSysDefine.XSys_Reward_Activity:
                        // This is encoded as an int rather than a bool: -1 for a removal, 1 for an
                        // add.
                        XDocuments.GetSpecificDocument<XDailyActivitiesDocument>(XDailyActivitiesDocument.uuID).SeverRedPointNotify = roPtc.Data.isremove ? -1 : 1;
                        break;
                    case XSysDefine.XSys_SpriteSystem_Shop:
                        // Any hint for this system, add or remove, simply calls QueryBuyEggCD.
                        XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID).QueryBuyEggCD();
                        break;
                    case XSysDefine.XSys_Welfare_MoneyTree:
                        // The push flag is set before RegisterRedPoint is called.
                        XWelfareDocument lDoc = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
                        lDoc.ServerPushMoneyTree = true;
                        lDoc.RegisterRedPoint(XSysDefine.XSys_Welfare_MoneyTree, true, true);
                        break;
                    case XSysDefine.XSys_Welfare_YyMall:
                        XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID)
                            .RegisterRedPoint(XSysDefine.XSys_Welfare_YyMall, true, true);
                        break;
                    case XSysDefine.XSys_Welfare_SysOpenPackage:
                        // Switch sections share one scope, so this local cannot reuse the name
                        // lDoc from the money tree case.
                        XWelfareDocument lDoc1 = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
                        lDoc1.ServerPushSysOpen = true;
                        lDoc1.RegisterRedPoint(XSysDefine.XSys_Welfare_SysOpenPackage, true, true);
                        break;
                    case XSysDefine.XSys_Parner_Liveness:
                        // These documents are reached through a static Doc property instead of an
                        // XDocuments lookup.
                        XPartnerDocument.Doc.IsHadLivenessRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_DragonGuildLiveness:
                        XDragonGuildDocument.Doc.IsHadLivenessRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_DragonGuildTask:
                        XDragonGuildDocument.Doc.IsHadRecordRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_Wedding:
                        XWeddingDocument.Doc.IsHadLivenessRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_QQVIP:
                        XDocuments.GetSpecificDocument<XPlatformAbilityDocument>(XPlatformAbilityDocument.uuID).QQVipRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_CustomBattle_BountyMode:
                        XDocuments.GetSpecificDocument<XCustomBattleDocument>(XCustomBattleDocument.uuID).BountyModeRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_CustomBattle_CustomMode:
                        XDocuments.GetSpecificDocument<XCustomBattleDocument>(XCustomBattleDocument.uuID).CustomModeRedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_Flower_Rank_Activity:
                        XDocuments.GetSpecificDocument<XFlowerRankDocument>(XFlowerRankDocument.uuID).CanGetActivityAward = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_AnniversaryTreasures:
                        XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID).RedPoint = !roPtc.Data.isremove;
                        break;
                    case XSysDefine.XSys_BattlePass:
                        // Any hint for the battle pass, add or remove, calls ReqAllInfo.
                        XBattlePassDocument.Doc.ReqAllInfo();
                        break;
                    default:
                        // Only ids with no case above get the generic state. Systems that have a
                        // case, such as the welfare ones, never reach SetSysRedPointState here.
                        XSingleton<XGameSysMgr>.singleton.SetSysRedPointState(system, !roPtc.Data.isremove);
                        break;
                }

                // XSys_Mail is not a case label, so it has already taken the default path before
                // this extra chat-view update.
                if (system == XSysDefine.XSys_Mail)
                {
                    DlgBase<XChatView, XChatBehaviour>.singleton.ShowMailRedpoint();
                }
                // This runs for every id, after all the updates above, with true as its second
                // argument whatever isremove is.
                XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(system, true);
            }
        }
    }
}
