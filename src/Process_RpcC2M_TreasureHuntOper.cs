/*
 * Updates the anniversary treasure document and dialogs from a treasure hunt reply. On success it
 * first handles any chest item, then uses the count of hit ids to decide whether rewards show. On
 * failure it sets ShowRewardItem from whether the reward handler is visible, then reports the
 * error.
 */
using TALNEVEX;
using System.Text;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_RpcC2M_TreasureHuntOper
	{
		public static void OnReply(TreasureHuntOperArg oArg, TreasureHuntOperRes oRes)
		{
            XAnniversaryTreasureDocument doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);

            if (oRes != null && oRes.error == ErrorCode.ERR_SUCCESS)
            {
                if (oRes.itemid != 0)
                {
                    // While ShowRewardItem is set, the chest id and count are stored on the
                    // document instead of the chest frame opening at once.
                    if (doc.ShowRewardItem)
                    {
                        doc.isChest = true;
                        doc.Chestitemid = oRes.itemid;
                        doc.Chestitemcount = oRes.itemcount;
                    }
                    else
                    {
                        DlgBase<XAnniversaryTreasureChestView, XAnniversaryTreasureChestBehaviour>.singleton.ShowFrame(oRes.itemcount);
                    }
                }

                // Two or more ids always show rewards. A single id lights that one and shows
                // rewards only if its prize flag is true. Zero ids clear the flag. For example,
                // ids {7} with isprize {false} only light 7.
                if (oRes.id.Count > 1)
                {
                    doc.ShowRewardItem = true;
                    doc.RefreshRewardData(oRes.id,oRes.isprize);
                }
                else if (oRes.id.Count == 1)
                {
                    doc.ReMindOneLight(oRes.id[0]);
                    if (oRes.isprize[0] == true)
                    {
                        doc.ShowRewardItem = true;
                        doc.RefreshRewardData(oRes.id,oRes.isprize);
                    }
                }
                else
                {
                    doc.ShowRewardItem = false;
                }
            }
            else
            {
                if (DlgBase<XAnniversaryTreasureView, XAnniversaryTreasureBehaviour>.singleton.m_rewardhandler.IsVisible())
                {
                    doc.ShowRewardItem = true;
                }
                else
                {
                    doc.ShowRewardItem = false;
                }

                if (oRes != null && oRes.error == ErrorCode.ERR_ITEM_NOT_ENOUGH)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TreasureNotEnough"), "fece00");

                    // The first entry of the OneHuntConsume sequence list is made into an item,
                    // and that item's access path is shown.
                    XItem item = XBagDocument.MakeXItem(XSingleton<XGlobalConfig>.singleton.GetSequenceList("OneHuntConsume",true)[0,0],false);
                    XSingleton<UiUtility>.singleton.ShowAcessWithoutToolTip(item);
                }
                else if (oRes != null)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                }
            }
		}

		public static void OnTimeout(TreasureHuntOperArg oArg)
		{
		}
	}
}
