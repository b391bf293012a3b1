/*
 * Holds the widget references for the weekly fashion show screen and looks each one up once in
 * Awake by a path under the root transform. The dialog class reads these fields to bind clicks,
 * place the two 3D models, and fill the rank, ticket and star displays, so every path here must
 * match the prefab's hierarchy.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;

namespace XMainClient
{
	namespace UI
	{
		class WeekFashionShowBehaviour : UICommon.DlgBehaviourBase
		{
			public IXUIButton close;
			public IXUILabel sysname;
			public IXUISprite help;
			public IXUIButton historybtn;
			public IXUIButton shopbtn;
			public IXUIButton changebtn;
			public IXUIButton rankbtn;
			public IXUIButton Competitionbtn;
			public IXUIButton Reviewbtn;
			public IXUILabel time;
			public IXUILabel ticketnum;

			public IXUISprite rankspr;
			public IXUILabel ranklabel;



			public IXUISprite CharacterFrame;
			public IUIDummy playerdummy;

			public IUIDummy spritedummy;

			/// <summary>
			/// The star pool is created when the field is initialised, using the shared UI tool. It
			/// has no parent or template until Awake calls SetupPool.
			/// </summary>
			public XUIPool starpool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

			public Transform item;

			public IXUIList list;

			void Awake()
			{
				Transform bg = base.transform;
				close = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "Bg/Close");
				sysname = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "Bg/Close/T");
				help = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(bg, "Bg/Close/T/Sprite");

                historybtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "HistoryBtn");
                shopbtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "ShopBtn");
                changebtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg,"DressBtn");
                rankbtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg,"left/InfoBack/RankBtn");
				Competitionbtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "left/btn01");
				Reviewbtn = XSingleton<UiUtility>.singleton.GetCom<IXUIButton>(bg, "left/btn02");
				// The pool is parented to recommendation/Grid and uses StartTpl as its template,
				// with 5 passed as the size argument. The dialog later returns all stars and
				// fetches one per support point.
				starpool.SetupPool(bg.Find("recommendation/Grid").gameObject, bg.Find("recommendation/Grid/StartTpl").gameObject, 5, false);
				time = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "left/time");
				ticketnum = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "left/InfoBack/num1");

				rankspr = XSingleton<UiUtility>.singleton.GetCom<IXUISprite>(bg, "left/InfoBack/rank");
                ranklabel = XSingleton<UiUtility>.singleton.GetCom<IXUILabel>(bg, "left/InfoBack/LevelT");
                
				// This lookup calls Find and GetComponent directly instead of GetCom. The dialog
				// registers its drag handler on this sprite to rotate both models.
				CharacterFrame = bg.Find("CharacterFrame").GetComponent<IXUISprite>();
                playerdummy = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrame/Snapshot");
                spritedummy = XSingleton<UiUtility>.singleton.GetCom<IUIDummy>(bg, "CharacterFrame/SpriteShot");

				item = bg.Find("left/InfoBack/Item");
				// This is the same Grid object that parents the pooled stars, and the dialog
				// refreshes it right after fetching them.
				list = XSingleton<UiUtility>.singleton.GetCom<IXUIList>(bg, "recommendation/Grid");
			}
		}
	}
}
