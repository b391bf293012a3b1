/*
 * Shows the currently selected monster group: its member monsters with icon, quality frame, name,
 * star number, carry flag and red point, plus the group skill icon and a button to carry or drop
 * the group skill. RefreshGroupInfos reads everything from XMonsterPetDocument using
 * CurrentSelectGroupID and picks a layout node named after the member count. Clicking a member
 * opens the detail view through MonsterPetView. Clicking the skill opens a tip dialog created on
 * first use, and the active button asks the document to send the skill equip request.
 */
using System.Text;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
    class MonsterGroupContentPage : DlgHandlerBase
    {
        private XUIPool m_petPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        private XUIPool m_starPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        IXUISprite m_activeBtn;
        IXUISprite m_skill;          //技能的Icon
        IXUISprite m_skillIcon;
        private Transform m_Lock;
        private Transform m_equiped;
        private IXUILabel m_ConditionLbl;
        private MonsterSkillTipDlg m_monsterSkillTip = null;
        private XMonsterPetDocument m_doc;

        /// <summary>
        /// Button handlers are registered here, once, rather than in RegisterEvent. Member cards
        /// are cloned from Bg1/PetTpl.
        /// </summary>
        protected override void Init() 
        {
            base.Init();
            m_doc = XMonsterPetDocument.Doc;
            m_activeBtn = transform.Find("Bg1/ActiveBtn").GetComponent("XUISprite") as IXUISprite;
            m_activeBtn.RegisterSpriteClickEventHandler(ActiveBtnClicked);

            Transform trans = transform.Find("Bg1/PetTpl");
            m_petPool.SetupPool(trans.parent.gameObject, trans.gameObject, 6, true);
            m_skill = transform.Find("Bg1/SkillTpl").GetComponent("XUISprite") as IXUISprite;
            m_skillIcon = transform.Find("Bg1/SkillTpl/Icon").GetComponent("XUISprite") as IXUISprite;
            m_skill.RegisterSpriteClickEventHandler(OnSkillClicked);
            m_equiped = transform.Find("Bg1/SkillTpl/Tip");
            m_Lock = transform.Find("Bg1/SkillTpl/Lock");
            m_ConditionLbl = transform.Find("Bg1/Condition").GetComponent("XUILabel") as IXUILabel;
        }
        public override void RegisterEvent() 
        {
            base.RegisterEvent();
        }

        public override void UnRegisterEvent() 
        {
            base.UnRegisterEvent();
        }

        protected override void OnShow() 
        {
            base.OnShow();
        }

        protected override void OnHide() 
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
            // Releases the skill tip dialog that OnSkillClicked creates on first use.
            DlgHandlerBase.EnsureUnload(ref m_monsterSkillTip);
        }

        /// <summary>
        /// With no group data, the icons, skill and button are hidden, and the method returns after
        /// setting the condition text and the button label.
        /// </summary>
        public void RefreshGroupInfos()
        {
            FollowerCombo.RowData data = m_doc.GetGroup(m_doc.CurrentSelectGroupID);
            Transform pos = transform.Find("Bg1/Icons");
            pos.gameObject.SetActive(data !=null);
            m_skill.gameObject.SetActive(data != null);
            m_activeBtn.gameObject.SetActive(data != null);
            m_ConditionLbl.SetText(XStringDefineProxy.GetString("MonsterSkillActiveTip"));
            // The button label follows whether the document reports the group skill as carried,
            // and it is set even when there is no group.
            bool IsMonsterSkillCarried = m_doc.IsSkillCarried();
            IXUILabel codetext = ((IUIRect)m_activeBtn).transform.Find("T").GetComponent("XUILabel") as IXUILabel;
            if (!IsMonsterSkillCarried)
            {
                codetext.SetText(XStringDefineProxy.GetString("MonsterPetSkillCarry"));
            }
            else
            {
                codetext.SetText(XStringDefineProxy.GetString("MonsterPetSkillCancel"));
            }
            
            if (data==null)
            {
                m_skill.gameObject.SetActive(false);
                return;
            }

            // Without BaseInfo this block is skipped, and the skill node stays as set above.
            if (m_doc.BaseInfo!=null)
            {
                uint GroupStar = m_doc.GetGroupStar(m_doc.CurrentSelectGroupID);
                string SkillName = data.skill;
                uint SkillID = XSingleton<XSkillEffectMgr>.singleton.GetSkillID(SkillName);
                // The skill config is read at the group's star, with star 0 read as level 1 so a
                // locked skill still shows an icon. Lock shows exactly when the star is 0, and Tip
                // shows when the skill is carried.
                SkillList.RowData sdata = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(SkillID, GroupStar == 0 ? 1 : GroupStar);
                m_skill.gameObject.SetActive(sdata != null);
                if (sdata!=null)
                {
                    m_skillIcon.SetSprite(sdata.Icon, sdata.Atlas, false, false);
                    m_equiped.gameObject.SetActive(IsMonsterSkillCarried);
                    m_Lock.gameObject.SetActive(GroupStar == 0);
                }
            }

            uint[] monsters = data.monster;
            // The layout node is Bg1/Icons/<member count>, for example Bg1/Icons/4 for four
            // members. If no such node exists, no members are drawn.
            Transform trans = transform.Find("Bg1/Icons/" + monsters.Length);
            if (trans==null)
            {
                return;
            }

            trans.gameObject.SetActive((trans!=null));
            trans.gameObject.SetActive(true);
            m_petPool.ReturnAll(false);
            // set other false
            for (int i=2;i<=6;i++)
            {
                Transform tmpTrans = transform.Find("Bg1/Icons/" + i);
                if (tmpTrans != null)
                {
                    tmpTrans.gameObject.SetActive(i==monsters.Length);
                }
            }
            for (int i = 1; i <= monsters.Length; i++)
            {
                uint monsterID = monsters[i - 1];
                GameObject memberMonsters = m_petPool.FetchGameObject(false);

                // Slot children are named 1..n, so member i goes under slot i. The local position
                // is zeroed after the reparent so the card sits at the slot's origin.
                memberMonsters.transform.parent = trans.Find(i.ToString());

                uint monsterLevel = 0;
                FollowerMonsterClient clientMonsterInfo = m_doc.GetMonsterClinetInfo(monsterID);
                if (clientMonsterInfo != null && clientMonsterInfo.monster!=null)
                {
                    monsterLevel = clientMonsterInfo.monster.star;
                }

                IXUISprite petIcon = memberMonsters.transform.Find("Item/PetIcon").GetComponent("XUISprite") as IXUISprite;
                // A clamp with min 1 and max monsterLevel turns 0 into 1 and leaves other levels
                // alone: level 0 reads the 1-star row, level 3 the 3-star row. The level+1 row
                // feeds the red point check.
                FollowerMonster.RowData clickPetInfo = m_doc.GetMonsterDataByStar(monsterID, (uint)Mathf.Clamp(monsterLevel,1,monsterLevel));
                FollowerMonster.RowData nextPetInfo = m_doc.GetMonsterDataByStar(monsterID, (monsterLevel + 1));
                XEntityPresentation.RowData c_monster = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(clickPetInfo.enemyid);
                petIcon.SetSprite(c_monster.Avatar, c_monster.Atlas, false, false);
                     (memberMonsters.transform.Find("Item/Quality").GetComponent("XUISprite") as IXUISprite).SetSprite("kuang_dj_" + clickPetInfo.quality);
                petIcon.ID = monsterID;
                petIcon.RegisterSpriteClickEventHandler(OnMemberMonsterIconClicked);
                memberMonsters.transform.localPosition = new Vector3(0, 0, 0);

                IXUISprite carryFlagBG = memberMonsters.transform.Find("Carry").GetComponent("XUISprite") as IXUISprite;
                // The carry flag is on only when this monster's id equals BaseInfo.carry_monster.
                bool bSelectedSkill =(m_doc.BaseInfo!=null && clientMonsterInfo!=null && clientMonsterInfo.monster!=null && clientMonsterInfo.monster.id==m_doc.BaseInfo.carry_monster);
                carryFlagBG.gameObject.SetActive(bSelectedSkill);
                memberMonsters.transform.Find("RedPoint").gameObject.SetActive(m_doc.CheckPetUpdateRedPoint(nextPetInfo));
                IXUILabel mname = memberMonsters.transform.Find("Name").GetComponent("XUILabel") as IXUILabel;
                mname.SetText(clickPetInfo.name);
                Transform startPool = memberMonsters.transform.Find("Stars/StarTpl");
                IXUILabel starlevel = memberMonsters.transform.Find("Stars/StarTpl/On/Num").GetComponent("XUILabel") as IXUILabel;

                // The star area shows the level as a number, which is 0 for a monster without
                // client info.
                starlevel.SetText(monsterLevel.ToString());
            }
        }

        void ActiveBtnClicked(IXUISprite sp)
        {
            m_doc.SendEquipMonsterSkill();
        }

        void OnMemberMonsterIconClicked(IXUISprite sp)
        {
            uint MonsterID = (uint)sp.ID;
            // The icon's ID was set to the monster ID, and that ID is what the detail view
            // receives.
            DlgBase<MonsterPetView, MonsterPetBehaviour>.singleton.ShowMemberMonsterDetailView(MonsterID);
        }

        bool OnTipsBtnPress(IXUISprite sp, bool state)
        {
            return true;
        }

        void OnSkillClicked(IXUISprite sp)
        {
            // Created under this page's transform on the first click and reused after that.
            if (m_monsterSkillTip == null)
                m_monsterSkillTip = DlgHandlerBase.EnsureCreate<MonsterSkillTipDlg>(ref m_monsterSkillTip, transform, true, null);

            m_monsterSkillTip.SetVisible(true);
        }
    }
}
