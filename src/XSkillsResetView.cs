/*
 * A full-screen, stack-pushed dialog that hides the main menu and lists skills in a wrap content.
 * Refresh stores the chosen type, pulls that type's unlearned skills into a list and sizes the
 * wrap content from it. Each visible row is then filled from that list by index. The use button
 * sends the stored type, offset by two, to the recommended-skills document, and the block sprite
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XSkillsResetView: DlgBase<XSkillsResetView, XSkillsResetBehavior>
    {
        /// <summary>
        /// Stays null until Refresh runs, and row updates index into it.
        /// </summary>
        private List<uint> _list;

        public override string fileName
        {
            get
            {
                return "GameSystem/SkillsToReset";
            }
        }

        public override int layer
        {
            get
            {
                return 1;
            }
        }

        public override bool pushstack
        {
            get
            {
                return true;
            }
        } 
        
        public override bool fullscreenui
        {
            get
            {
                return true;
            }
        }

        public override bool hideMainMenu
        {
            get
            {
                return true;
            }
        }

        public override bool autoload
        {
            get
            {
                return true;
            }
        }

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
            // Runs on every show, not only on the first load.
            XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID).CreateSkillBlackHouse();
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        protected override void OnUnload()
        {
            base.OnUnload();
        }

        private void InitProperties()
        {            
            uiBehaviour.BlockBtn.RegisterSpriteClickEventHandler(OnClose);
            uiBehaviour.SkillsWrapContent.RegisterItemUpdateEventHandler(OnWrapContentUpdate);
            uiBehaviour.UseBtn.RegisterClickEventHandler(OnUseSkills);
            // The learn button is hidden here, so only the use button acts.
            uiBehaviour.LearnBtn.gameObject.SetActive(false);
        }

        private bool OnUseSkills(IXUIButton button)
        {
            // The op value is the type plus two, so the default type of 3 sends 5.
            XSkillsRecommendedDocument.Doc.SendRecommendSkillsOp((uint)(_type + 2));
            return true;
        }

        private void OnWrapContentUpdate(Transform itemTransform, int index)
        {
            IXUISprite skillIcon = itemTransform.Find("SkillTpl/Icon").GetComponent("XUISprite") as IXUISprite;
            // The config row is looked up with a second argument of 0.
            XUtliPoolLib.SkillList.RowData skillData = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(_list[index], 0);
            skillIcon.SetSprite(skillData.Icon, skillData.Atlas, false, false);
            IXUILabel skillName = itemTransform.Find("SkillName").GetComponent("XUILabel") as IXUILabel;
            skillName.SetText(skillData.ScriptName);
        }

        private void OnClose(IXUISprite button)
        {
            SetVisible(false, true);
        }

        /// <summary>
        /// Holds 3 until Refresh replaces it, and the use button reads it.
        /// </summary>
        private int _type = 3;
        public XSkillsResetView()
        {

        }
        internal void Refresh(int _curType)
        {
            _type = _curType;
            // The list is replaced before the count is set, so rows filled afterwards read the new
            // list.
            _list = XSkillsRecommendedDocument.Doc.GetUnlearnedSkills(_curType);
            uiBehaviour.SkillsWrapContent.SetContentCount(_list.Count, false);
            // Scrolls back to the start so a shorter new list is not shown from an old offset.
            uiBehaviour.SkillsScrollView.ResetPosition();
        }
    }
}
