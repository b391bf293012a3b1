/*
 * Holds client state for a weekly fashion show: the player's own entry and a two-sided vote
 * pairing, each filled in steps by server replies. OnGetFashionShowInfo rebuilds the own entry and
 * asks for its history and appearance. OnGetFashionShowVsInfo sets the two opponents' role ids and
 * asks for their appearances. Appearance requests carry a type (7 for the own entry, 8 for left, 9
 * for right) that OnGetUnitAppearance uses to route the reply. The right-side reply, or an empty
 * right side, is what opens or refreshes the vote dialog, and goodroleid carries the roleid
 * argument of the vote reply to that point.
 */
using TALNEVEX;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
namespace XMainClient
{
	internal class XWeekFashionShowDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWeekFashionShowDocument");
        public override uint ID
        {
            get
            {
                return XWeekFashionShowDocument.uuID;
            }
        }
        private WeekFashionServerData data;
        private WeekFashionVsData vsdata;
        public WeekFashionServerData ServerData
        {
            get
            {
                return this.data;
            }
        }

        public WeekFashionVsData VsServerData
        {
            get
            {
                return this.vsdata;
            }
        }
        private int hismax = 50;

        public WeekFashionShowDlg dlg = null;
        public WeekFashionVs vsdlg = null;
        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
            
        }


        public void OnChangeClick()
        {
            RpcC2M_CharmShowPkChange rpc = new RpcC2M_CharmShowPkChange();
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void CompetitionClick()
        {
            RpcC2G_CharmShowJoin rpc = new RpcC2G_CharmShowJoin();
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void GetFashionShowInfo()
        {
            RpcC2G_CharmShowData rpc = new RpcC2G_CharmShowData();
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void GetFashionVsInfo()
        {
            RpcC2G_CharmShowLikeNew rpc = new RpcC2G_CharmShowLikeNew();
            // Same RPC as GoodClick but with role id 0, a value GoodClick returns early on and
            // never sends.
            rpc.oArg.roleid = 0;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void GetUnitAppearance(ulong roleid, int type)
        {
            RpcC2M_GetUnitAppearanceNew rpc = new RpcC2M_GetUnitAppearanceNew();
            rpc.oArg.roleid = roleid;
            // The type comes back in the reply's argument and decides in OnGetUnitAppearance where
            // the appearance is stored.
            rpc.oArg.type = (uint)type;
            rpc.oArg.mask = 17301711;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }
        
        public void AddFriend(ulong roleid)
        {
            RpcC2M_AddFriendNew rpc = new RpcC2M_AddFriendNew();
            rpc.oArg.friendroleid = roleid;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        private ulong goodroleid = 0;

        public void GoodClick(ulong roleid)
        {
            if (roleid == 0)
            {
                return;
            }
            RpcC2G_CharmShowLikeNew rpc = new RpcC2G_CharmShowLikeNew();
            rpc.oArg.roleid = roleid;
            // The name is copied from whichever side matches; if neither side matches, or vsdata
            // is not set yet, the request is sent without a name.
            if(vsdata != null && vsdata.left != null && roleid == vsdata.left.roleid)
            {
                rpc.oArg.name = vsdata.left.rolename;
            }
            if (vsdata != null && vsdata.right != null && roleid == vsdata.right.roleid)
            {
                rpc.oArg.name = vsdata.right.rolename;
            }
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }
       
    	private void initClientFashionShowData(CharmShowData oRes)
    	{
            // data is replaced before the player check, so without a player it stays a new object
            // with default fields and no history request is sent.
            data = new WeekFashionServerData();
            if (XSingleton<XEntityMgr>.singleton.Player == null || XSingleton<XEntityMgr>.singleton.Player.Attributes == null)
                 return;
            data.roleid = XSingleton<XEntityMgr>.singleton.Player.Attributes.RoleID;
            data.myrank = (int)(oRes.rank);
            data.nowticket = (int)(oRes.likenum);
            data.state = oRes.isjoin;
            data.support = (int)oRes.star;
            // OnGetHistory writes its list into data, so data must already be set when that reply
            // is handled.
            RpcC2G_CharmShowHistory rpc = new RpcC2G_CharmShowHistory();
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }
        private void initClientFashionShowVSData(CharmShowPkRes oRes)
        {
            // vsdata is kept between replies so ticketnum holds its last value unless refreshdata
            // asks for an update; both sides are always replaced.
            if (vsdata == null)
            {
                vsdata = new WeekFashionVsData();
            }
            vsdata.left = new WeekFashionRoleData();
            vsdata.left.roleid = oRes.roleidl;
            vsdata.right = new WeekFashionRoleData();
            vsdata.right.roleid = oRes.roleidr;
        }

        public void OnCompetitionSuccess()
        {
            // Needs data from an earlier OnGetFashionShowInfo; it only sets the joined flag and
            // redraws the dialog's buttons.
            data.state = true;
            if(dlg != null && dlg.IsVisible())
            {
                dlg.RefreshButton();
            }
        }

        public void OnGetHistory(CharmShowHistoryRes oRes)
        {
            data.list = new List<WeekFashionHistoryData>();
            int num = 0;
            // Walks the reply from its last entry back. num is checked before it is incremented,
            // so at most hismax + 1 entries are kept: with 60 entries and hismax 50, indexes 59
            // down to 9 are added, 51 in all.
            for (int i = oRes.data.Count - 1; i >= 0; --i)
            {
                if(num > hismax)
                {
                    break;
                }
                num++;
                CharmShowHistory res = oRes.data[i];
                WeekFashionHistoryData histem = new WeekFashionHistoryData();
                histem.roleid = res.roleid;
                histem.rolename = res.name;
                histem.time = (int)res.time;
                data.list.Add(histem);
            }

        }

    	public void OnGetFashionShowInfo(CharmShowData oRes)
    	{
            initClientFashionShowData(oRes);
            // Type 7 routes the appearance reply to the own entry; data.roleid is still 0 here
            // when no player was found.
            GetUnitAppearance(data.roleid, 7);
        }
        public void OnGetFashionShowVsInfo(CharmShowPkRes oRes, bool refresh = true, ulong roleid = 0, bool refreshdata = false)
        {
            initClientFashionShowVSData(oRes);
            if (refreshdata)
            {
                vsdata.ticketnum = (int)(oRes.likenum);
            }
            // Stored for OnGetUnitAppearance, which reads it when the right-side reply arrives.
            goodroleid = roleid;
            // A side with role id 0 is cleared locally and no appearance is requested for it.
            if (vsdata.left.roleid == 0)
            {
                SetUnitNull(true);
            }
            else
            {
                GetUnitAppearance(vsdata.left.roleid, 8);
            }
            if (vsdata.right.roleid == 0)
            {
                SetUnitNull(false);
            }
            else
            {
                GetUnitAppearance(vsdata.right.roleid, 9);
            }
            // With an empty right side no type 9 reply comes, so the dialog is updated here
            // instead; it is only refreshed when already visible, never opened.
            if (vsdata.right.roleid == 0 && vsdlg != null && vsdlg.IsVisible())
            {
                if (goodroleid == 0)
                {

                    vsdlg.Refresh(null);
                }
                else
                {
                    vsdlg.SetDummyAni(goodroleid);
                }

            }
        }
        /// <summary>
        /// Leaves the same defaults as a null appearance reply, and also clears the role id.
        /// </summary>
        private void SetUnitNull(bool left)
        {
            if(left == true)
            {
                vsdata.left.unit = null;
                vsdata.left.rolename = "";
                vsdata.left.roleid = 0;
                vsdata.left.pro = 1;
            }
            else
            {
                vsdata.right.unit = null;
                vsdata.right.rolename = "";
                vsdata.right.roleid = 0;
                vsdata.right.pro = 1;
            }
        }
        public void OnGetUnitAppearance(GetUnitAppearanceArg oArg,GetUnitAppearanceRes oRes)
        {
            // Three independent checks on the returned type; any other type changes nothing.
            if (oArg.type == 7)
            {
                // Only the own entry redraws its dialog here; left and right updates wait for the
                // right-side reply.
                data.unit = oRes.UnitAppearance;
                if (dlg != null && dlg.IsVisible())
                {
                    dlg.Refresh();
                }
            } 
            if(oArg.type == 8)
            {
                vsdata.left.unit = oRes.UnitAppearance;
                // A null appearance clears the name and sets pro to 1 but keeps the role id.
                if (oRes.UnitAppearance == null)
                {
                    vsdata.left.rolename = "";
                    vsdata.left.pro = 1;
                }
                else
                {
                    vsdata.left.rolename = oRes.UnitAppearance.unitName;
                    vsdata.left.pro = (int)(oRes.UnitAppearance.unitType);
                }
            }
            
            if(oArg.type == 9)
            {
                vsdata.right.unit = oRes.UnitAppearance;
                if (oRes.UnitAppearance == null)
                {
                    vsdata.right.rolename = "";
                    vsdata.right.pro = 1;
                }
                else
                {
                    vsdata.right.rolename = oRes.UnitAppearance.unitName;
                    vsdata.right.pro = (int)(oRes.UnitAppearance.unitType);
                }
                // With goodroleid 0 the dialog is opened with its animation when hidden, or
                // refreshed when vsdlg is shown; with any other value only a shown vsdlg runs
                // SetDummyAni for that role.
                if (goodroleid == 0)
                {
                    if (!DlgBase<WeekFashionVs, WeekFashionVsBehaviour>.singleton.IsVisible())
                    {
                        DlgBase<WeekFashionVs, WeekFashionVsBehaviour>.singleton.SetVisibleWithAnimation(true, null);
                    }
                    else if (vsdlg != null && vsdlg.IsVisible())
                    {

                        vsdlg.Refresh(null);
                    }
                }
                else
                {
                    if (vsdlg != null && vsdlg.IsVisible())
                    {
                        vsdlg.SetDummyAni(goodroleid);
                    }
                }
            }
        }
    }
}
