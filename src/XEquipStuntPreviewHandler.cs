/*
 * Pops up a list of the stunt names that the currently selected material can produce. On each show
 * it reads the document's selected item and that item's EquipStunt row, then joins the buff names
 * listed in UIShowStunts into one label, one name per line. With no material or no config row, the
 * label keeps its previous text.
 */
using UnityEngine;
using System.Text;
using XUtliPoolLib;
using UILib;

namespace XMainClient
{
    internal class XEquipStuntPreviewHandler : DlgHandlerBase
    {

        private XEquipStuntDoc m_doc;
        private IXUISprite m_closedSpr;
        private IXUILabel m_lab;

      
        protected override void Init()
        {
            base.Init();
            m_doc = XEquipStuntDoc.Doc;
            m_closedSpr = PanelObject.transform.Find("Close").GetComponent<IXUISprite>();
            m_lab = PanelObject.transform.Find("Detail/AttrName").GetComponent<IXUILabel>();
           
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedSpr.RegisterSpriteClickEventHandler(OnClickClosed);
        }

        protected override void OnShow()
        {
            base.OnShow();
            FillContent();
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
        }

        public override void RefreshData()
        {
            base.RefreshData();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
        }

        private void FillContent()
        {
            XItem item = m_doc.GetSelectItem();
            if (item == null)
            {
                return;
            }

            EquipStunt.RowData openStuntConf = m_doc.GetEquipStuntRow((uint)item.itemID);
            if (openStuntConf != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < openStuntConf.UIShowStunts.Count;i++ )
                {
                    // Each UIShowStunts row holds a buff id in column 0 and a level in column 1;
                    // rows whose buff is not found are skipped.
                    var stuntConf = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)openStuntConf.UIShowStunts[i, 0], (int)openStuntConf.UIShowStunts[i, 1]);
                    if (stuntConf != null)
                    {
                        // A newline is added after every found name except the one at the last
                        // index. If the last entry's buff is missing, the text keeps a trailing
                        // newline.
                        if (i != openStuntConf.UIShowStunts.Count - 1)
                        {
                            sb.Append(stuntConf.BuffName).Append("\n");
                        }
                        else
                        {
                            sb.Append(stuntConf.BuffName);
                        }
                    }
                }

                m_lab.SetText(sb.ToString());
            }
        }

        void OnClickClosed(IXUISprite spr)
        {
            SetVisible(false);
        }
       

    }
}
