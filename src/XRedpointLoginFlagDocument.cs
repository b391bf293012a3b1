/*
 * Keeps one process-wide set of per-login flags and counters: first-time red-point flags, tutorial
 * cut-scene skip flags, claimed tutorial gifts, and timing counters for tutorial steps.
 * ResetAllFlag returns every field to the value it starts with, and the gift dictionary is
 * emptied. AddTutorialFlag and GetTutorialFlagById work as a pair: the first records a gift id,
 * and the second then reports it as no longer pending.
 */
using System;
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
    class XRedpointLoginFlagDocument : XSingleton<XRedpointLoginFlagDocument>
    {
        /// <summary>
        /// firstEnterMainCity starts false while every firstLogin flag starts true. ResetAllFlag
        /// restores exactly these starting values.
        /// </summary>
        public bool firstEnterMainCity = false;
        public bool firstLoginEnhance = true;
        public bool firstLoginGuild = true;
        public bool firstSpriteLogin = true;
        public bool firstLoginEquip = true;
        public bool firstLoginBag = true;
        public bool firstLoginEmblem = true;

        public bool hasSkipTutoCutSceneStart = false;
        public bool hasSkipTutoCutSceneEnd = false;

        /// <summary>
        /// Keyed by tutorial gift id. AddTutorialFlag only ever stores true.
        /// </summary>
        public Dictionary<UInt32, bool> listTutorialGift = new Dictionary<UInt32, bool>();
        public void ResetAllFlag()
        {
            firstLoginEnhance = true;
            firstLoginGuild = true;
            firstSpriteLogin = true;
            firstLoginBag = true;
            firstLoginEmblem = true;
            firstLoginEquip = true;
            listTutorialGift.Clear();
            firstEnterMainCity = false;
            hasSkipTutoCutSceneStart = false;
            hasSkipTutoCutSceneEnd = false;
            startTime = 0;
            isStartFirstCircle = false;
            startFirstCircleTime = 0;
            firstClickNum = 0;
            isStartSecondCircle = false;
            startSecondCircleTime = 0;
            secondClickNum = 0;
            isStartAttackClickNum = false;
            startAttackClickTime = 0;
            attackClickNum = 0;
            isStartSkillNum = false;
            startSkillTime = 0;
            skillNum = 0;
            saveTask1StartTime = 0;
            saveTask2StartTime = 0;
        }
        public void AddTutorialFlag(UInt32 id)
        {
            // A duplicate id is ignored, so a repeated call never reaches Dictionary.Add, which
            // would throw.
            if (!listTutorialGift.ContainsKey(id))
            {
                listTutorialGift.Add(id, true);
            }
        }
        public bool GetTutorialFlagById(UInt32 id)
        {
            // Returns the inverse of "recorded". For example, after AddTutorialFlag(5),
            // GetTutorialFlagById(5) is false and GetTutorialFlagById(6) is true.
            if(listTutorialGift.ContainsKey(id) && listTutorialGift[id] == true)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each timing group pairs a started flag, a start time and a count. ResetAllFlag sets them
        /// back to false and 0.
        /// </summary>
        public long startTime = 0;
        public bool isStartFirstCircle = false;
        public long startFirstCircleTime = 0;
        public int firstClickNum = 0;
        public bool isStartSecondCircle = false;
        public long startSecondCircleTime = 0;
        public int secondClickNum = 0;
        public bool isStartAttackClickNum = false;
        public long startAttackClickTime = 0;
        public int attackClickNum = 0;
        public bool isStartSkillNum = false;
        public long startSkillTime = 0;
        public int skillNum = 0;
        public long saveTask1StartTime = 0;
        public long saveTask2StartTime = 0;

    }
}
