/*
 * Pooled row for the team invite list. It is filled either from a server TeamInvRoleInfoNew entry,
 * which carries guild, friend and partner marks, or from platform friend rank info. Two mappers
 * translate the server's mirror-help and state enums into local ones. Because instances are reused
 * through XDataPool, each SetData overwrites only what it sets. The platform overload leaves uid,
 * severId and the mirror fields as they were, and the server overload leaves openid and the
 * picture fields as they were.
 */
using TALNEVEX;

namespace XMainClient
{
    internal class XTeamInviteListDataNew : XDataBase
    {
        /// <summary>
        /// Values count up from IS_IDLE = 0 to IS_OFFLINE = 7. GetInviteState only ever produces
        /// IDLE, OTHER_TEAM, MY_TEAM, FIGHTING and OFFLINE.
        /// </summary>
        public enum InviteState
        {
            IS_IDLE = 0,
            IS_OTHER_TEAM,
            IS_MY_TEAM,
            IS_FIGHTING,
            IS_NO_COUNT,
            IS_NO_FATIGUE,
            IS_NOT_OPEN,
            IS_OFFLINE
        }

        public uint profession = 1u;
        public ulong uid;
        public uint severId;
        public string name;
        public uint level;
        public uint ppt;
        public uint vip;
        public string guildname;
        public uint mirrorHelpCount;
        public RoleMirrorHelpType mirrorType;
        /// <summary>
        /// Created once per instance and reset in both SetData overloads, so a reused row carries
        /// no old relation marks.
        /// </summary>
        public XTeamRelation relation = new XTeamRelation();
        public bool isOnline;
        public string openid;

        public InviteState state;

        public bool bSent;
        public string bigpic;
        public string midpic;
        public string smallpic;

        public void SetData(TeamInvRoleInfoNew data, bool bIsFriend, bool bIsGuild, bool bIsPartner)
        {
            uid = data.roleid;
            severId = data.serverid;
            name = data.rolename;
            profession = (uint)data.roleprofession;
            level = data.rolelevel;
            ppt = (uint)data.roleppt;
            guildname = data.roleguildname;
            mirrorHelpCount = data.mirrorhelpcount;
            mirrorType = TransformType(data.mirrortype);
            // state is set before isOnline because isOnline is derived from it.
            state = GetInviteState(data.state);
            isOnline = (state != InviteState.IS_OFFLINE);
            bSent = false;
            vip = 0u;

            // After the reset, each true flag appends one relation in guild, friend, partner
            // order.
            relation.Reset();
            if (bIsGuild)
            {
                relation.Append(XTeamRelation.Relation.TR_GUILD, true);
            }
            if (bIsFriend)
            {
                relation.Append(XTeamRelation.Relation.TR_FRIEND, true);
            }
            if (bIsPartner)
            {
                relation.Append(XTeamRelation.Relation.TR_PARTNER, true);
            }
        }

        /// <summary>
        /// Matches enum members by name, one case at a time, so the local numbering does not have
        /// to match the server's. Any unlisted value becomes TRMHT_None.
        /// </summary>
        public static RoleMirrorHelpType TransformType(TeamRoleMirrorHelpType mirrorType)
        {
            switch (mirrorType)
            {
                case TeamRoleMirrorHelpType.TRMHT_NORMAL:
                    return RoleMirrorHelpType.TRMHT_NORMAL;
                case TeamRoleMirrorHelpType.TRMHT_REFUSE_ALL:
                    return RoleMirrorHelpType.TRMHT_REFUSE_ALL;
                case TeamRoleMirrorHelpType.TRMHT_REFUSE_STRANGER:
                    return RoleMirrorHelpType.TRMHT_REFUSE_STRANGER;
            }
            return RoleMirrorHelpType.TRMHT_None;
        }

        private InviteState GetInviteState(TeamInvRoleState state)
        {
            switch (state)
            {
                case TeamInvRoleState.TIRS_NORMAL:
                    return InviteState.IS_IDLE;
                case TeamInvRoleState.TIRS_IN_MY_TEAM:
                    return InviteState.IS_MY_TEAM;
                case TeamInvRoleState.TIRS_IN_OTHER_TEAM:
                    return InviteState.IS_OTHER_TEAM;
                case TeamInvRoleState.TIRS_IN_BATTLE:
                    return InviteState.IS_FIGHTING;
                case TeamInvRoleState.TIRS_LOGOUT:
                    return InviteState.IS_OFFLINE;
            }
            // Any state not listed falls back to IS_IDLE, the same as TIRS_NORMAL.
            return InviteState.IS_IDLE;
        }

        /// <summary>
        /// TRMHT_None is 0, so it is also the default of a new row's mirrorType.
        /// </summary>
        public enum RoleMirrorHelpType
        {
            TRMHT_None,
            TRMHT_NORMAL,
            TRMHT_REFUSE_STRANGER,
            TRMHT_REFUSE_ALL,
        }

        public void SetData(TALNEVEX.PlatFriendRankInfo2Client data)
        {
            name = data.platfriendBaseInfo.nickname;
            level = data.level;
            ppt = data.maxAbility;
            profession = (uint)data.profession;
            bSent = false;
            state = InviteState.IS_IDLE;
            vip = 0u;
            guildname = null;
            openid = data.platfriendBaseInfo.openid;
            // Here isOnline comes straight from the platform data rather than from state, which is
            // always IDLE in this overload.
            isOnline = data.isOnline;
            this.bigpic = data.platfriendBaseInfo.bigpic;
            this.midpic = data.platfriendBaseInfo.midpic;
            this.smallpic = data.platfriendBaseInfo.smallpic;
            bSent = false;
            relation.Reset();
        }
        public override void Recycle()
        {
            // Passes this instance to the pool without clearing it. Its fields are replaced only
            // by the next SetData call.
            XDataPool<XTeamInviteListDataNew>.Recycle(this);
        }
    }
}
