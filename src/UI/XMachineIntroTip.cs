/*
 * Shows an introduction tip for the mecha in Mechaid: legend and introduction text, a quality icon
 * and frame, and the avatar. It also sets up an access button for the first item in the level-up
 * row of mecha level 0 and chip level 0. Mechaid has to be assigned before the tip is shown, since
 * OnShow reads it for every lookup. Each part is filled only when its table row is found, so a
 * missing row leaves that widget as it was.
 */
using System;
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient.UI
{
    internal class XMachineIntroTip : DlgHandlerBase
    {        
        #region 属性
        /// <summary>
        /// Path of the tip's UI prefab.
        /// </summary>
        protected override string FileName
        {
            get
            {
                return "GameSystem/MachineArmor/MachineTips";
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Public so the caller can assign it before showing the tip.
        /// </summary>
        public UInt32 Mechaid;
        UILib.IXUISprite _avatarSprite;
        UILib.IXUIButton _closebtn;
        UILib.IXUISprite _accessBtn;
        UILib.IXUISprite _quality;
        UILib.IXUILabel _descLabel;
        UILib.IXUILabel _introLabel;
        UILib.IXUISprite _frame;
        #endregion

        protected override void Init()
        {
             base.Init();
             InitProperties();  
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();            
        }

        protected override void OnShow()
        {
            base.OnShow();
            MechaBuff.RowData buffdata = XMachineArmorDocument.Doc.GetMechaBuffDataByMechaID(Mechaid);
            
            MechaCommon.RowData comdata = XMachineArmorDocument.GetMechaCommonTableData(Mechaid);
            // Texts pass through ReplaceReturn before display; quality picks both the icon, named
            // icondjdj_ plus the quality number, and the item quality frame.
            if (comdata != null)
            {
                _descLabel.SetText(XSingleton<UiUtility>.singleton.ReplaceReturn(comdata.Legend));
                _introLabel.SetText(XSingleton<UiUtility>.singleton.ReplaceReturn(comdata.Introduction));
                _quality.SetSprite("icondjdj_" + comdata.Quality);
                _frame.SetSprite(XSingleton<UiUtility>.singleton.GetItemQualityFrame((int)comdata.Quality));
            }
            if (buffdata != null)
            {
                // The avatar lookup takes two steps: the buff row's PresentID gives entity
                // statistics, whose own PresentID gives the presentation row with avatar and
                // atlas.
                XEntityStatistics.RowData presentation = XMachineArmorDocument.GetEntityData(buffdata.PresentID);
                if (presentation != null)
                {
                    XEntityPresentation.RowData rowdata = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(presentation.PresentID);
                    if (rowdata != null)
                    {
                        _avatarSprite.SetSprite(rowdata.Avatar, rowdata.Atlas, false);
                    }
                }
            }

            // The first NeedItem id of this row becomes the access button's ID for the item-click
            // handler.
            MechaLevelUp.RowData data = XMachineArmorDocument.GetMechaLevelUpData(Mechaid, 0, 0);
            if (data != null)
            {
                _accessBtn.ID = (ulong)data.NeedItem[0, 0];
                _accessBtn.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
            }
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void InitProperties()
        {       
            _avatarSprite = transform.Find("Bg/JS/HeadIcon").GetComponent("XUISprite") as UILib.IXUISprite;
            _quality = transform.Find("Bg/JS/HeadIcon/Quality").GetComponent("XUISprite") as UILib.IXUISprite;
            _frame = transform.Find("Bg/JS/HeadIcon/Frame").GetComponent("XUISprite") as UILib.IXUISprite;
            _closebtn = transform.Find("Bg/Close").GetComponent("XUIButton") as UILib.IXUIButton;
            _accessBtn = transform.Find("Bg/Access/Obtain").GetComponent("XUISprite") as UILib.IXUISprite;
            _descLabel = transform.Find("Bg/JS/label").GetComponent("XUILabel") as UILib.IXUILabel;
            _introLabel = transform.Find("Bg/Desc/Intro").GetComponent("XUILabel") as UILib.IXUILabel;
            // Only the close button gets a handler here; the access button is bound in OnShow once
            // its item is known.
            _closebtn.RegisterClickEventHandler(OnClose);
        }


        private bool OnClose(UILib.IXUIButton button)
        {
            this.SetVisible(false);
            return true;
        }

    }
}
