/*
 * Shows a popup with details of one mecha skill at a given level. The details are the name with
 * level and learnable maximum, skill type, element, cooldown, and current and next level
 * descriptions, plus a tip when the mecha level is below the skill's unlock level. Callers make it
 * visible and then call UpdateUI. UpdateUI rebuilds every field from the skill config table and
 * takes the cooldown from the skill script found through the entity presentation. Description
 * numbers are base values plus per-level values times the level, shown as a percentage and a flat
 * amount.
 */
using System;
using UnityEngine;
using System.Text;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient.UI
{
    internal class XMachineSkillPreviewView : UICommon.DlgBase<XMachineSkillPreviewView, XMachineSkillPreviewBehavior>
    {

        public override string fileName
        {
            get
            {
                return "GameSystem/MachineArmor/MachineSkillPreView";
            }
        }

        public override int layer
        {
            get { return 1; }
        }

        public override int group
        {
            get
            {
                return 1;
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
        }


        protected override void OnHide()
        {
            base.OnHide();
        }

        protected override void OnUnload()
        {
            base.OnUnload();
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void InitProperties()
        {
            // The level tip starts hidden; SetupDetailMsg shows it only when the mecha level is
            // too low.
            uiBehaviour.m_MechaLevelTip.gameObject.SetActive(false);
            uiBehaviour.Close.RegisterSpriteClickEventHandler(OnClose);
        }

        void OnClose(UILib.IXUISprite uiSprite)
        {
            SetVisible(false, true);
        }


        public void UpdateUI(uint skillID,uint skillLevel,XEntityStatistics.RowData data,uint curLevel)
        {
            SetupDetailMsg(skillID, skillLevel, data, curLevel);
        }

        private void SetupDetailMsg(uint skillID, uint skillLevel,XEntityStatistics.RowData presentation,uint curLevel)
        {
            // Without a config row for this skill and level, the popup keeps its previous content.
            SkillList.RowData cfgData = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillID, skillLevel);
            if (cfgData == null)
            {
                return;
            }
            XSkillTreeDocument doc = XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID);
            SkillTypeEnum skillType = (SkillTypeEnum)cfgData.SkillType;
            // The name reads as script name with level over learnable maximum, e.g. level 2 of 5
            // gives Name(2/5).
            string skillName = string.Format("{0}({1}/{2})", cfgData.ScriptName, skillLevel, XSingleton<XSkillEffectMgr>.singleton.GetSkillCanLearnMaxLevel(skillID));
            uiBehaviour.m_SkillName_L.SetText(skillName);
            string skillTypeStr = "";
            // Types without a case here fall back to the normal skill label.
            switch(skillType)
            {
                case SkillTypeEnum.Skill_Buff:
                    skillTypeStr = XStringDefineProxy.GetString("BUFF_SKILL");
                    break;
                case SkillTypeEnum.Skill_Big:
                    skillTypeStr = XStringDefineProxy.GetString("SPECIAL_SKILL");
                    break;
                case SkillTypeEnum.Skill_Help:
                    skillTypeStr = XStringDefineProxy.GetString("SUPPORT_SKILL");
                    break;
                case SkillTypeEnum.Skill_SceneBuff:

                    skillTypeStr = XStringDefineProxy.GetString("SCENEBUFF_SKILL");
                    break;
                case SkillTypeEnum.Skill_Awake:
                    skillTypeStr = XStringDefineProxy.GetString("AWAKE_SKILL");
                    break;
                default:
                    skillTypeStr = XStringDefineProxy.GetString("NORMAL_SKILL");
                    break;
            }

            uiBehaviour.m_SkillType_L.SetText(skillTypeStr);
            uiBehaviour.m_SkillAttrText.SetText(XSkillTreeDocument.GetSkillAttrStr(cfgData.Element));
            float skillCDVal = 0.0f;
            // Cooldown is the script's CoolDown times the first CDRatio entry. Scene buffs skip it
            // and show NONE, and a missing presentation or script leaves 0.
            if(skillType != SkillTypeEnum.Skill_SceneBuff && presentation != null)
            {
                XEntityPresentation.RowData pDataRow = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(presentation.PresentID);
                if(pDataRow != null)
                {
                    string skillPath = "SkillPackage/" + pDataRow.SkillLocation;
                    // The script path is SkillPackage/ plus the presentation's SkillLocation and
                    // the config's SkillScript, loaded as a .txt resource.
                    XSkillData skillData = XSingleton<XResourceLoaderMgr>.singleton.GetData<XSkillData>(XSingleton<XCommon>.singleton.StringCombine(skillPath , cfgData.SkillScript), ".txt");
                    if(skillData != null)
                    {
                        skillCDVal = skillData.CoolDown * cfgData.CDRatio[0];
                    }
                }
            }
            
            if (skillType != SkillTypeEnum.Skill_SceneBuff)
            {
                // 0.01 is added before rounding to one decimal; a cooldown of 0 prints 0s.
                uiBehaviour.m_SkillCDText.SetText(string.Format("{0}s", Math.Round(skillCDVal + 0.01, 1)));
            }
            else
            {
                uiBehaviour.m_SkillCDText.SetText(XStringDefineProxy.GetString("NONE"));
            }
            float skillPow_R = 0.0f;
            float skillVal_R = 0.0f;
            float thirdPow_R = 0.0f;
            float thirdVal_R = 0.0f;
            // Each TipsRatio row is a base and a per-level amount; the total is all bases plus all
            // per-level amounts times the level. Example: rows (0.5, 0.1) and (0.2, 0.05) at level
            // 3 give 0.7 + 0.15 × 3 = 1.15, shown as 115.
            for (int i = 0; i < cfgData.TipsRatio.Count; i++)
            {
                skillPow_R += cfgData.TipsRatio[i, 0];
                thirdPow_R += cfgData.TipsRatio[i, 1];
            }
            skillPow_R += thirdPow_R * skillLevel;


            // TipsFixed follows the same rule for the flat value, which is shown without the ×100
            // scaling.
            for (int i = 0; i < cfgData.TipsFixed.Count; i++)
            {
                skillVal_R += cfgData.TipsFixed[i, 0];
                thirdVal_R += cfgData.TipsFixed[i, 1];
            }
            skillVal_R += thirdVal_R * skillLevel;

            uiBehaviour.m_SkillDetail_L.SetText(cfgData.CurrentLevelDescription);
            // NextLevelDescription is the format string, with {0} the ratio as a percentage and
            // {1} the flat value; CurrentLevelDescription is shown as is.
            uiBehaviour.m_SkillCurrDesc.SetText(string.Format(XSingleton<UiUtility>.singleton.ReplaceReturn(cfgData.NextLevelDescription), Math.Round(skillPow_R * 100 + 0.01, 1), Math.Round(skillVal_R + 0.01, 1)));

            // Next-level text is built only below the learnable maximum, where the max-level tip
            // shows instead; a missing next row leaves the label's earlier text.
            if (skillLevel < XSingleton<XSkillEffectMgr>.singleton.GetSkillCanLearnMaxLevel(skillID))
            {
                SkillList.RowData nextLevelData = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillID, skillLevel + 1);
                if (nextLevelData != null)
                {
                    skillPow_R = 0.0f;
                    skillVal_R = 0.0f;
                    thirdPow_R = 0.0f;
                    thirdVal_R = 0.0f;

                    // Bases come from the current level's row while per-level values and the count
                    // come from the next level's row, so the count is the next row's length and a
                    // current-row base is added only where that row has an entry.
                    for (int i = 0; i < nextLevelData.TipsRatio.Count; i++)
                    {
                        if (i < cfgData.TipsRatio.Count)
                            skillPow_R += cfgData.TipsRatio[i, 0];
                        thirdPow_R += nextLevelData.TipsRatio[i, 1];
                    }
                    // Same formula as above, with the next level as the multiplier.
                    skillPow_R += thirdPow_R * (skillLevel + 1);


                    for (int i = 0; i < nextLevelData.TipsFixed.Count; i++)
                    {
                        if (i < cfgData.TipsFixed.Count)
                            skillVal_R += cfgData.TipsFixed[i, 0];
                        thirdVal_R += nextLevelData.TipsFixed[i, 1];
                    }
                    skillVal_R += thirdVal_R * (skillLevel + 1);

                    uiBehaviour.m_SkillNextDesc.SetText(string.Format(XSingleton<UiUtility>.singleton.ReplaceReturn(cfgData.NextLevelDescription), Math.Round(skillPow_R * 100 + 0.01, 1), Math.Round(skillVal_R + 0.01, 1)));
                }
            }
            else
            {
                uiBehaviour.m_SkillNextDesc.SetText(XStringDefineProxy.GetString("SkillLevelMaxTips"));
            }

            // Resets the detail scroll view after its texts change.
            uiBehaviour.m_SkillDetailScrollView.ResetPosition();

            // curLevel is the mecha level passed by the caller; below the skill's UnlockLevel, a
            // tip formatted with that unlock level shows.
            if (curLevel < cfgData.UnlockLevel)
            {
                uiBehaviour.m_MechaLevelTip.gameObject.SetActive(true);
                uiBehaviour.m_MechaLevelTip.SetText(string.Format(XSingleton<XStringTable>.singleton.GetString("MechaSkillNeedLevel"), cfgData.UnlockLevel));
                return;
            }
            else
            {
                uiBehaviour.m_MechaLevelTip.gameObject.SetActive(false);
            }
        }
    }


}
