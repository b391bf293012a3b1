/*
 * Spawns a monster pet as an enemy-layer entity, attaches its chat, buff, rotation, audio and
 * other components, and shows speech bubbles from talk entries it is sent. RecvMonsterPetTalkList
 * stores the entries. It then either starts a single talk or schedules timers that step through
 * the list with SquentialImmediatelyTalk. BeginMonsterPetTalk routes each talk type to one of
 * three paths: an immediate bubble, a 2-second hall timer, or a flag that PostUpdate acts on once
 * the mall and item dialogs are hidden. Bubble text comes from the follower talk table row for the
 * type, indexed by talk_index. Timer tokens are collected so Uninitilize can kill pending timers,
 * and a static counter tracks live pets.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class XMonsterPet : XEnemy
    {
        /// <summary>
        /// Holds only the most recent timer handle; the full set of handles is kept in _timeTokens.
        /// </summary>
        private uint _TimeToken;
        private List<uint> _timeTokens = new List<uint>();
        /// <summary>
        /// Index of the next entry in _talkid that SquentialImmediatelyTalk will show.
        /// </summary>
        private int talkTimes;
        private bool UIclose ;
        /// <summary>
        /// Shared by all pets: incremented in OnCreated, decremented in OnDestroy and clamped there
        /// at zero.
        /// </summary>
        static public int TotalCount { get; set; }
        public uint StarNum { get; set; }
        public ulong MaterID { get; set; }
        override public bool Initilize(int flag)
        {
            base.Initilize(flag);
            _eEntity_Type |= XEntity.EnitityType.Entity_MonsterPet;
            _layer = LayerMask.NameToLayer("Enemy");
            XSingleton<XComponentMgr>.singleton.CreateComponent(this, XCharacterShowChatComponent.uuID);
            XSingleton<XComponentMgr>.singleton.CreateComponent(this, XCharacterShowChatComponent.uuID);
            // Movement is added only when Ator is non-null, and navigation only when the current
            // scene supports it, so _nav can stay null.
            if (Ator != null)
            {
                XSingleton<XComponentMgr>.singleton.CreateComponent(this, XMoveComponent.uuID);
            }
            XSingleton<XComponentMgr>.singleton.CreateComponent(this, XChargeComponent.uuID);
            _buff = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XBuffComponent.uuID) as XBuffComponent;
            _rotate = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XRotationComponent.uuID) as XRotationComponent;
            _audio = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XAudioComponent.uuID) as XAudioComponent;
            XSingleton<XComponentMgr>.singleton.CreateComponent(this, XEndureComponent.uuID);
            if (XSingleton<XSceneMgr>.singleton.SceneCanNavi(XSingleton<XScene>.singleton.SceneID))
            {
                _nav = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XNavigationComponent.uuID) as XNavigationComponent;
            }
            // AI is skipped only in sync mode inside a PVP scene; IsFighting and HasAI read false
            // in that case.
            if (!XSingleton<XGame>.singleton.SyncMode || !XSingleton<XScene>.singleton.IsPVPScene)
            {
                _ai = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XAIComponent.uuID) as XAIComponent;
            }
            return true;
        }
        /// <summary>
        /// Pushes StarNum to the billboard and does nothing without one; OnCreated calls it, so a
        /// StarNum set after creation needs another call to show.
        /// </summary>
        public void InitStar()
        {
			if (_billboard != null){
				_billboard.StarCount(StarNum);
			}
        }
        
        /// <summary>
        /// Does nothing when the player has no monster pet or talkType is 0; types not listed below
        /// are shown immediately, like the explicit immediate group.
        /// </summary>
        public void BeginMonsterPetTalk(uint talkType, int index = 0)
        {
            if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet == null)
            {
                return;
            }
			if (talkType != 0)
			{
				
				switch ((MonsterTalkType)(int)talkType)
				{
				case MonsterTalkType.Reinforce_Type:
                case MonsterTalkType.Fashion_Type:
                case MonsterTalkType.Consume_Type:
                    // Deferred until PostUpdate sees both dialogs hidden, and it then shows the
                    // first stored entry rather than this talkType and index.
                    UIcloseTalk = true;
					break;
				case MonsterTalkType.Hall_Type:
				case MonsterTalkType.Email_Type:
				case MonsterTalkType.Death_Type:
				case MonsterTalkType.Getmarried_Type:
				case MonsterTalkType.Enter_Scene_Type:
				case MonsterTalkType.LoginIn_Type:
				case MonsterTalkType.Lowblood_Type:
				case MonsterTalkType.Skill_Type:
                    ShowOnceImmediatelyTalk(talkType, index);
					break;
				case MonsterTalkType.Uplevel_Type:
				case MonsterTalkType.FightingCapacity_Type:
					// DelayTalk also ignores talkType and index; only in the hall stage does it
					// show the first stored entry after 2 seconds, and elsewhere nothing is shown.
					DelayTalk();
					break;
				default:
					ShowOnceImmediatelyTalk(talkType, index);
                    break;
				}
			}
        }      
        /// <summary>
        /// Kills every registered timer so no SquentialImmediatelyTalk or _Delay_MonsterTalk call
        /// reaches a torn-down entity, then empties the list before base teardown.
        /// </summary>
        public override void Uninitilize()
        {
            for (int i = 0; i < _timeTokens.Count; i++)
            {
                XSingleton<XTimerMgr>.singleton.KillTimer(_timeTokens[i]);
            }
            _timeTokens.Clear();
            base.Uninitilize();
        }

        public override void PostUpdate(float fDeltaT)
        {
            // Runs every frame; the flag is cleared right after the call, so the deferred talk
            // shows once, and the flag is cleared even when _talkid is empty.
            if (UIcloseTalk && !XMainClient.UI.UICommon.DlgBase<GameMallDlg,XMainClient.UI.TabDlgBehaviour>.singleton.IsVisible() && !XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemSystemDlg,XMainClient.UI.TabDlgBehaviour>.singleton.IsVisible())
            {
                _Delay_MonsterTalk();
                UIcloseTalk = false;
            }
            base.PostUpdate(fDeltaT);
        }

        public override void OnCreated()
        {
            base.OnCreated();
            TotalCount++;
            InitStar();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            TotalCount--;
            TotalCount = Math.Max(0, TotalCount);
        }

        public override bool IsFighting
        {
            get
            {
                if (_ai == null)
                {
                    return false;
                }
                return _ai.IsFighting;
            }
        }

        public override bool HasAI
        {
            get
            {
                return _ai != null;
            }
        }
        
        public bool UIcloseTalk
        {
        	get
        	{
        		return UIclose;
        	}
        	set
        	{
        		UIclose = value;
        	}
        }

        public override bool CastFakeShadow()
        {
            return XQualitySetting.GetQuality(EFun.EEnemyShadow);
        }

        /// <summary>
        /// The text is dropped when the entity has no chat component.
        /// </summary>
        public void ShowMonsterChat(string str)
        {
            XCharacterShowChatComponent xccscc = GetXComponent(XCharacterShowChatComponent.uuID) as XCharacterShowChatComponent;
            if (xccscc != null)
            {
                xccscc.AttachChatBubble();
                xccscc.DealWithChat(str);
            }
        }
        
        
        private List<FollowerTalkData> _talkid = new List<FollowerTalkData>();
        
        /// <summary>
        /// Ignored when the entity is deprecated, being destroyed, or the list is empty. The
        /// caller's list is stored by reference, not copied.
        /// </summary>
        public void RecvMonsterPetTalkList(List<FollowerTalkData> talkid)
        {
			if (Deprecated || Destroying)
			{
				return;
			}
            if (talkid.Count == 0)
            {
                return;
            }
            _talkid.Clear();
            _talkid = talkid;
            if (talkid.Count > 0)
            {
                // A single entry starts without a timer; its talk type still decides whether it
                // shows now, after a delay, or once dialogs close.
                if (talkid.Count == 1)
                {
                    BeginMonsterPetTalk(talkid[0].talkid, (int)talkid[0].talk_index);
                }
                else
                {
                    talkTimes = 0;
                    for (int i = 0; i < talkid.Count; i++)
                    {
                        // Timers fire at 0, 15, 30 … seconds, one per entry, and each firing shows
                        // the next entry. For example, 3 entries appear at 0 s, 15 s and 30 s.
                        // Every token is kept in _timeTokens, so Uninitilize kills the timers still pending.
                        _TimeToken = XSingleton<XTimerMgr>.singleton.SetTimer(i*15.0f, this.SquentialImmediatelyTalk, null);
                        _timeTokens.Add(_TimeToken);
                    }
                }
            }
        }
        
        /// <summary>
        /// Each firing advances talkTimes by one; the post-increment sits in the second index, so
        /// talkid and talk_index are read from the same entry. Firings past the list end do
        /// nothing.
        /// </summary>
        void SquentialImmediatelyTalk(object o=null)
        {
			if ( talkTimes < _talkid.Count)
			{
				BeginMonsterPetTalk(_talkid[talkTimes].talkid, (int)_talkid[talkTimes++].talk_index);
                
			}
        }
        

        /// <summary>
        /// type is the table row id and index picks a line from its words array; a missing row or
        /// too large an index shows nothing, e.g. a row with 3 words accepts 0 to 2.
        /// </summary>
        private void ShowOnceImmediatelyTalk(uint type,int index)
        {
            FollowerTalk.RowData talkData = XMonsterPetDocument.Doc._ReadfollowTalk.GetByid(type);
            if (talkData!=null&&talkData.words.Length>index)
			{
				
				ShowMonsterChat(talkData.words[index]);
			}
		}
		
		private void DelayTalk()
		{
		    
			if ( XSingleton<XGame>.singleton.CurrentStage.Stage == EXStage.Hall )
			{
				_TimeToken = XSingleton<XTimerMgr>.singleton.SetTimer(2f, this._Delay_MonsterTalk, null);
				_timeTokens.Add(_TimeToken);
			}
        }
        
        /// <summary>
        /// Shared by the hall timer and PostUpdate; it always uses the first stored entry and does
        /// nothing if none were received.
        /// </summary>
        void _Delay_MonsterTalk(object o=null)
        {
            if (_talkid.Count > 0)
            {
                ShowOnceImmediatelyTalk(_talkid[0].talkid, (int)_talkid[0].talk_index);
            }
        }
        
    }
}
