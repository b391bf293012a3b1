/*
 * Mutable team tower state with fields only: difficulty, current and maximum floors, sweep
 * progress, remaining and refresh counts, and first-pass rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

namespace XMainClient
{
    //组队爬塔
    sealed class TeamTowerData
    {        
        public int difficulty;                     
        public int time;
        public int level;  //当前层数  
        public int maxlevel; //最大层数
        public bool open;
        public bool showteam;
        public int sweeplefttime;
        public int sweepfloor;
        public float sweepreqtime;
        public int leftcount;
        public int refreshcount;
        /// <summary>
        /// Null until assigned, since no initializer creates the list.
        /// </summary>
        public List<int> firstpassreward;
    }
}
