/*
 * Holds the widget references for the fashion comparison screen, which shows two roles side by
 * side. WeekFashionRolePanel groups one side's widgets. Awake builds a left and a right panel from
 * nameL and nameR, then fills in each panel's model frame and snapshot slots from the matching
 * CharacterFrameL or CharacterFrameR paths.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
namespace XMainClient
{
	namespace UI
	{
        public class WeekFashionRolePanel
        {
            public IXUIButton add;
            public IXUISprite good;
            public IXUILabel rolename;
            public IXUISprite spr;
            public IUIDummy snap;
            public IXUISprite CharacterFrame;
            public IUIDummy spritesnap;

            /// <summary>
            /// The constructor finds only the four widgets under the given transform. snap,
            /// spritesnap and CharacterFrame stay null until the owner assigns them, as Awake does.
            /// </summary>
            public WeekFashionRolePanel(Transform t)
            {
                add = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(t, "AddBtn");
                good = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(t, "dianzan");
                rolename = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(t, "t");
                spr = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(t, "TX");

            }
            
        }
        class WeekFashionVsBehaviour : UICommon.DlgBehaviourBase
        {
            public IXUISprite help;
            public IXUIButton close;
            public IXUILabel sysname;
            /// <summary>
            /// Left and right are separate panel instances with the same layout, so both sides can
            /// be handled by the same code.
            /// </summary>
            public WeekFashionRolePanel left;

            public WeekFashionRolePanel right;
            public IXUILabel time;
            public Transform reward;
            public IXUILabel rewardlabel;
            public IXUIButton changebtn;

            public Transform dzfx;
      


			void Awake()
			{
				Transform bg = base.transform;
				help = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(bg, "Bg/Close/T/Sprite");
				close = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "Bg/Close");
				sysname = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "Bg/Close/T");

                // Each panel is constructed first, then its model slots are assigned from frames
                // that sit beside the name node rather than under it.
                left = new WeekFashionRolePanel(bg.Find("nameL"));
                left.snap = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrameL/Snapshot");
                left.spritesnap = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrameL/SpriteSnap");
                left.CharacterFrame = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(bg, "CharacterFrameL");
                right = new WeekFashionRolePanel(bg.Find("nameR"));
                right.snap = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrameR/Snapshot");
                right.spritesnap = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrameR/SpriteSnap");
                right.CharacterFrame = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(bg, "CharacterFrameR");
                time = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "top/time");
                // The reward item and its label are looked up directly under the root, outside
                // either panel.
                reward = bg.Find("Item");
                rewardlabel = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "num1");
                changebtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "ChangeBtn");
				dzfx = bg.Find("dzfx");
			}
        }


	}
}
