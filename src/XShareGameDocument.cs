/*
 * Drives the share-picture dialog. Execute queues ShareTable for async loading. DoShareGamePic
 * records the chosen type and id, shows the dialog and sets its picture. IsAward checks that same
 * pair against the pairs already shared. shareType and shareId are static, so all instances share
 * them. sharedType and sharedId are parallel lists read at the same index.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
namespace XMainClient
{
    internal class XShareGameDocument : XDocComponent
    {
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ShareGameDocument");
        public override uint ID
        {
            get
            {
                return uuID;
            }
        }

        public XShareGameView View { get; set; }

        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

        public static uint shareType = 0;
        public static uint shareId = 0;

        public List<uint> sharedType = new List<uint>();
        public List<uint> sharedId = new List<uint>();
        private static XUtliPoolLib.ShareTable _ShareTable = new XUtliPoolLib.ShareTable();
        public XShareGameDocument()
        {
            // The lists are newly created, so these calls leave them empty just as they were.
            sharedType.Clear();
            sharedId.Clear();
        }

        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/ShareTable", _ShareTable, false);
            AsyncLoader.Execute(callback);
        }
        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
        }

        public void SetShareIndex(uint type, uint id)
        {
            shareType = type;
            shareId = id;
        }

        /// <summary>
        /// Returns true while the current pair is not among the shared pairs. For example, with
        /// sharedType [1] and sharedId [2], the pair (1,2) gives false and (1,3) gives true.
        /// sharedId needs at least as many entries as sharedType.
        /// </summary>
        public bool IsAward()
        {
            for (int i = 0; i < sharedType.Count; ++i)
            {
                if (sharedType[i] == shareType && sharedId[i] == shareId)
                {
                    return false;
                }
            }
            return true;
        }

        public void DoShareGamePic(uint type, uint id, bool hasPic)
        {
            SetShareIndex(type, id);

            DlgBase<XShareGameView, ShareGameBehaviour>.singleton.Show();
            // For example, type 3 and id 4 give ".../Share/3_4". Without a picture, the fixed 0_0
            // path is used.
            string picstr = "atlas/UI/Overseas/Share/" + type + "_" + id;
            if(!hasPic)
            {
                picstr = "atlas/UI/Overseas/Share/0_0";
            }
            DlgBase<XShareGameView, ShareGameBehaviour>.singleton.SetMainTexture(picstr);
        }

        public void OnRealSave()
        {
            // Forwards the save only while the dialog is visible; otherwise nothing happens.
            if(DlgBase<XShareGameView, ShareGameBehaviour>.singleton.IsVisible())
            {
                DlgBase<XShareGameView, ShareGameBehaviour>.singleton.OnRealSave();
            }
        }

    }
}
