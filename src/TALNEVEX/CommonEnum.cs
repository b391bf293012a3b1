/*
 * Declares enum types that give each named code a fixed, explicit integer. The file holds no logic
 * and no shared state, so these numbers are what any cast, stored value or message carries.
 */
namespace TALNEVEX {
    /// <summary>
    /// Numbering starts at 1, so default(DailyTaskIconType), which is 0, matches no named member.
    /// </summary>
    public enum DailyTaskIconType {
    DailyTaskIcon_AskHelp = 1, 
    DailyTaskIcon_BeHelp = 2, 
  }
  
  /// <summary>
  /// As in most enums here, numbering starts at 1, so a zero from default initialization or a
  /// failed Enum.TryParse stays unnamed.
  /// </summary>
  public enum DesignationType {
    DESIGNATION_TYPE_COMMON = 1, 
    DESIGNATION_TYPE_RAID = 2, 
    DESIGNATION_TYPE_NEST = 3, 
    DESIGNATION_TYPE_BATTLE = 4, 
    DESIGNATION_TYPE_ACTIVITY = 5, 
  }
  
  public enum DragonGuildSortType {
    DragonGuildSortByLevel = 1, 
    DragonGuildSortByMemberCount = 2, 
    DragongGuildSortByTotalPPT = 3, 
    DragonGuildSortBySceneID = 4, 
    DragonGuildSortByName = 5, 
    DragonGuildSortByLeaderName = 6, 
  }
  
  public enum DragonGuildTaskConditionType {
    TASK_PASS_SCENE = 1, 
    TASK_PASS_NODIE = 2, 
    TASK_TIME_SPAN = 3, 
    TASK_PASS_PARTNER_COUNT = 4, 
  }
  
  public enum DragonGuildTaskType {
    TASK_NORMAL = 1, 
    TASK_ACHIVEMENT = 2, 
  }
  
  public enum DragonGuildUpdateType {
    DUType_AddMember = 1, 
    DUType_LeaveMember = 2, 
    DUType_Dissmiss = 3, 
    DUType_ShopRefresh = 4, 
    DUType_Level = 5, 
  }
  
  /// <summary>
  /// DragonWeakType_Max is 4, one above NotPass, so value &lt; DragonWeakType_Max holds exactly for
  /// Null, Pass and NotPass.
  /// </summary>
  public enum DragonWeakType {
    DragonWeakType_Null = 1, 
    DragonWeakType_Pass = 2, 
    DragonWeakType_NotPass = 3, 
    DragonWeakType_Max = 4, 
  }
  
  /// <summary>
  /// Request, SYN and NTF names share one contiguous numbering from 1 through 7.
  /// </summary>
  public enum DuelReqType {
    DUEL_REQ_BASE_DATA = 1, 
    DUEL_REQ_GET_WIN_REWARD = 2, 
    DUEL_REQ_GET_JOIN_REWARD = 3, 
    DUEL_SYN_SEASON_DATA = 4, 
    DUEL_REQ_GET_LEVEL_REWARD = 5, 
    DUEL_NTF_SEASON_CHANGE = 6, 
    NIG_NTFSEASON_CHANGE = 7, 
  }
  
  /// <summary>
  /// EMentorMsgOpType_Max is 5, one past Reject. The Max members of EMentorRelationPosition and
  /// EMentorTaskStatus follow the same pattern.
  /// </summary>
  public enum EMentorMsgOpType {
    EMentorMsgOp_Get = 1, 
    EMentorMsgOpType_Clear = 2, 
    EMentorMsgOpType_Agree = 3, 
    EMentorMsgOpType_Reject = 4, 
    EMentorMsgOpType_Max = 5, 
  }
  
  public enum EMentorRelationPosition {
    EMentorPosMaster = 1, 
    EMentorPosStudent = 2, 
    EMentorPosMax = 3, 
  }
  
  public enum EMentorTaskStatus {
    EMentorTask_UnComplete = 1, 
    EMentorTask_CanReport = 2, 
    EMentorTask_AlreadyReport = 3, 
    EMentorTask_ConfirmReport = 4, 
    EMentorTask_CompleteBefore = 5, 
    EMentorTask_Max = 6, 
  }
  
  /// <summary>
  /// Unlike most enums here, this one starts at 0, so an unset EmblemSlotType is
  /// EmblemSlotType_None.
  /// </summary>
  public enum EmblemSlotType {
    EmblemSlotType_None = 0, 
    EmblemSlotType_Attri = 1, 
    EmblemSlotType_Skill = 2,  //心法的技能
    EmblemSlotType_ExtraSkill = 3,  //心法的额外技能
  }
  
  /// <summary>
  /// Category_Role is 0, so an unset EntityCategory reads as Category_Role.
  /// </summary>
  public enum EntityCategory {
    Category_Role = 0, 
    Category_Enemy = 1, 
    Category_Neutral = 2, 
    Category_DummyRole = 3, 
    Category_Others = 4, 
  }
  
  public enum EnterSceneType {
    ENTER_SCENE_SELECT_ROLE = 1, //choose a role, enter the next scene
    ENTER_SCENE_SWITCH = 2,  //already in that scene and enter other scene
  }
}
