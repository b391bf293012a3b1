/*
 * Each member subclass fills a rank row's "Fight" label from a different role field: ppt for
 * cross-server rows and pkpoint for inner rows. The cross-server rank frame adds nothing to its
 * base.
 */
using UnityEngine;
using UILib;
using XUtliPoolLib;


namespace XMainClient.UI
{
    //GVG排名榜
    internal class CrossGVGBattleRankFrame : GVGBattleRankFrameBase
    {
    }

    //跨服单个成员的排名
    internal class CrossGVGBattleMember : GVGBattleMemberBase
    {
        protected override void SetupOtherMemberInfo(Transform t, TALNEVEX.GmfRole role)
        {
            (t.Find("Fight").GetComponent("XUILabel") as IXUILabel).SetText(role.ppt.ToString());
        }
    }
}


namespace XMainClient.UI
{
    //内服单个成员的排名
    internal class InnerGVGBattleMember : GVGBattleMemberBase
    {
        protected override void SetupOtherMemberInfo(Transform t, TALNEVEX.GmfRole role)
        {
            (t.Find("Fight").GetComponent("XUILabel") as IXUILabel).SetText(role.pkpoint.ToString());
        }
    }
}
