/*
 * Client-side equipment authentication logic. It loads the equipment random and authentication
 * tables and looks up authentication rows by item ID. It sends authenticate and release requests
 * keyed by item uid. Both response handlers send an invalid-request error to a shared handler,
 * show any other error as a tip and refresh the equipment tooltip on success.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	// 鉴定系统逻辑层
	internal class XEquipAuthenDoc : XDocComponent
	{
		// ComponentID
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipAuthenDoc");

		public override uint ID
		{
			get { return uuID; }
		}
		
		/// 获取对象自身
		public static XEquipAuthenDoc Doc
		{
			// Looks up the component registered under uuID on the game document; the as cast
			// yields null if that component is missing or of another type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(uuID) as XEquipAuthenDoc; }
		}
		
		// 表格数据加载器
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		/// <summary>
		/// Static, so every instance shares these tables, which Execute fills.
		/// </summary>
		static EquipRandom m_equipRandTab = new EquipRandom();
		static EquipAuthenticate m_equipAuthen = new EquipAuthenticate();
        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/EquipRandom", m_equipRandTab, false);
            AsyncLoader.AddTask("Table/EquipAuthenticate", m_equipAuthen, false);
            AsyncLoader.Execute(callback);
        }
		
		#region Basic

		/// <summary>
		/// Set to true just before an authenticate request is sent; nothing in this class resets
		/// it.
		/// </summary>
		public bool IsFromAuthen = false;
        public override void OnAttachToHost(XObject host)
        {
            base.OnAttachToHost(host);
        }
		
		protected override void EventSubscribe()
		{
			base.EventSubscribe();
		}

        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
            
        }

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}
        #endregion

        public EquipAuthenticate.RowData GetAuthenData(uint itemId)
        {
            // Reads from the authentication table, which has no data until Execute has loaded it.
            return m_equipAuthen.GetByUnEquip(itemId);
        }

        // 请求鉴定装备
        public void ReqEquipAuthen(ulong uid)
        {
            IsFromAuthen = true;

            RpcC2G_AuthenticateEquip req = new RpcC2G_AuthenticateEquip();
            req.oArg.uid = uid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        // 请求解锁装备
        public void ReqEquipDeseal(ulong uid)
        {
            // The release request carries only the item uid.
            RpcC2G_RelieveItem req = new RpcC2G_RelieveItem();
            req.oArg.uid = uid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        // 鉴定装备返回
        public void OnEquipAuthenBack(ulong uid, AuthenticateEquipRes oRes)
        {
            // An invalid request goes to the shared handler under this class's full name. Any
            // other failure shows a tip; success shows the item as it is now in the tooltip.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string CmdHandlerName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(CmdHandlerName);
                return;
            }
            else if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }
            EquipTooltipDlg.singleton.Refresh();
        }

        // 解锁装备返回
        public void OnEquipDesealBack(RelieveItemRes oRes)
        {
            // Handles errors the same way as the authenticate reply, reporting this class's full
            // name on an invalid request.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string CmdHandlerName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(CmdHandlerName);
                return;
            }
            else if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }
            EquipTooltipDlg.singleton.Refresh();
        }
    }
}
