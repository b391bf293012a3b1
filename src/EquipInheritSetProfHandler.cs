/*
 * A class picker for the inheritance panel. SetData seeds the choice from XEquipInheritDoc.CurProf
 * and lists the main classes as (ID, name) pairs, and PageName shows the chosen class's name. A
 * menu click pushes the new class into the document and, while it is visible, into the level-up
 * handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class EquipInheritSetProfHandler : EquipSetBaseHandler
    {
        XEquipInheritDoc m_doc;

        protected override void SetData()
        {
            m_curSelect = m_doc.CurProf;
            m_maxNum = XGame.RoleCount;
            var list = XEquipCreateDocument.Doc.GetMainProfList();
            m_dataList = new List<XTuple<int, string>>();
            for (int i = 0; i < list.Count; i++)
            {
                m_dataList.Add(new XTuple<int, string>(list[i].ProfID, list[i].ProfName));
            }
        }

        /// <summary>
        /// Passes false, so this only records the class in the document and does not redraw.
        /// </summary>
        protected override void Refresh()
        {
            m_doc.RefreshEquipSuitListUIByProf(m_curSelect, false);
        }

        protected override string PageName
        {
            get
            {
                return XEquipCreateDocument.Doc.GetMainProfByID(m_curSelect).ProfName;
            }
        }

        /// <summary>
        /// SetData and Refresh both read m_doc, so it is assigned before base.Init runs.
        /// </summary>
        protected override void Init()
        {
            m_doc = XEquipInheritDoc.Doc;
            base.Init();
        }

        /// <summary>
        /// Closes the menu and marks the entry whose num equals the clicked sprite's ID. It then
        /// updates the document with a redraw; the document ignores the update if that class is
        /// already selected.
        /// </summary>
        protected override void OnClickProfMenuItem(IXUISprite _cb)
        {
            SetVisible(false);
            int _profTypeId = (int)_cb.ID;
            for (int i = 0; i < mProfGoArr.Count; i++)
            {
                mProfGoArr[i].select.SetActive(_profTypeId == mProfGoArr[i].num);
            }
            SetText(XEquipCreateDocument.Doc.GetMainProfByID(_profTypeId).ProfName);
            
            m_doc.RefreshEquipSuitListUIByProf(_profTypeId, true);
            if (EquipCreateDlg.singleton.m_equipLevelUpHandler != null)
            {
                if (EquipCreateDlg.singleton.m_equipLevelUpHandler.IsVisible())
                {
                    EquipCreateDlg.singleton.m_equipLevelUpHandler.RefreshEquipSuitListUIByProf(_profTypeId, true);
                }
            }
        }
    }
}
