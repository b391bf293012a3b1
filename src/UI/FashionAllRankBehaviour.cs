/*
 * A dropdown widget and the view component of a ranking dialog. FashionAllAreaBox wires a selector
 * sprite, a popup panel and a pooled item list. Clicking the selector opens the panel. Clicking
 * the block sprite closes it. Clicking an entry writes that entry's text into the selector label,
 * closes the panel and passes the entry's int value to the handler. FashionAllRankBehaviour only
 * looks up its child widgets by hierarchy path in Awake and prepares four item pools for other
 * code to fill.
 */
using UILib;
using XUtliPoolLib;
using UnityEngine;

namespace XMainClient.UI
{
    public class FashionAllAreaBox
    {
        /// <summary>
        /// Receives the chosen value from both OnItemClick and SetSelect.
        /// </summary>
        ComboboxClickEventHandler _handler;
        IXUISprite selector;
        IXUILabel selecttext;
        IXUISprite close;
        Transform propanel;
        IXUIList uilist;
        XUIPool itempool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        /// <summary>
        /// Maps each added value to its display text, so a click can turn a sprite ID back into
        /// label text. Keys must be unique between Clear calls.
        /// </summary>
        System.Collections.Generic.Dictionary<int, string> value2string = new System.Collections.Generic.Dictionary<int, string>();

        public FashionAllAreaBox(GameObject go, ComboboxClickEventHandler handler)
        {
            _handler = handler;
            selector = go.transform.Find("Select/Bg").GetComponent("XUISprite") as IXUISprite;
            selecttext = go.transform.Find("Select/Label").GetComponent("XUILabel") as IXUILabel;
            propanel = go.transform.Find("Panel");
            uilist = go.transform.Find("Panel/Grid").GetComponent("XUIList") as IXUIList;
            close = go.transform.Find("Panel/Block").GetComponent("XUISprite") as IXUISprite;
            Transform item = go.transform.Find("Panel/Grid/ProfTpl");
            // The template's parent becomes the container that fetched copies are placed under.
            itempool.SetupPool(item.parent.gameObject, item.gameObject, 6, false);
            // The popup starts hidden until the selector is clicked.
            propanel.gameObject.SetActive(false);
            selector.RegisterSpriteClickEventHandler(OnSelectorClick);
            close.RegisterSpriteClickEventHandler(OnCloseClick);
            value2string.Clear();
        }

        void OnSelectorClick(IXUISprite sp)
        {
            propanel.gameObject.SetActive(true);
        }

        void OnCloseClick(IXUISprite sp)
        {
            propanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// 此接口确保调用Clear，确保了此接口的顺序调用结果不受数量影响
        /// </summary>
        public void AddItem(string text, int value)
        {
            // Each entry carries its value in the sprite ID. An int is widened to ulong here and
            // narrowed back in OnItemClick. In the default unchecked context a negative value such
            // as -1 round-trips unchanged.
            GameObject item = itempool.FetchGameObject(false);
            IXUISprite bg = item.GetComponent("XUISprite") as IXUISprite;
            bg.ID = (ulong)value;
            bg.RegisterSpriteClickEventHandler(OnItemClick);
            IXUILabel content = item.transform.Find("T").GetComponent("XUILabel") as IXUILabel;
            content.SetVisible(true);
            content.SetText(text);
            // Dictionary.Add throws on a duplicate key. Adding the same value twice without a
            // Clear in between fails after the pooled item has already been fetched and shown.
            value2string.Add(value, text);
        }

        /// <summary>
        /// 此接口需要与AddItem配对调用
        /// </summary>
        public void Clear()
        {
            // Returning the pooled items and emptying the map together keeps the visible entries
            // and the lookup in step. Skipping either would let stale values resolve or make a
            // later AddItem throw.
            itempool.ReturnAll(false);
            value2string.Clear();
        }

        /// <summary>
        /// The map lookup requires the sprite's ID to have been added since the last Clear. The
        /// handler runs last, after the label and panel already show the new choice.
        /// </summary>
        void OnItemClick(IXUISprite sp)
        {
            selecttext.SetText(value2string[(int)sp.ID]);
            propanel.gameObject.SetActive(false);
            _handler((int)sp.ID);
        }

        /// <summary>
        /// Selects a value programmatically with the same effects as a click. A value that was
        /// never added does nothing at all: the label, panel and handler are all left untouched.
        /// </summary>
        public void SetSelect(int value)
        {
            string text;
            if (value2string.TryGetValue(value, out text))
            {
                selecttext.SetText(text);
                propanel.gameObject.SetActive(false);
                _handler(value);
            }
        }

        /// <summary>
        /// AddItem never calls this itself, so callers use it once they have finished populating
        /// the list.
        /// </summary>
        public void Refresh()
        {
            uilist.Refresh();
        }
    }


	/// <summary>
	/// Holds references to the ranking dialog's widgets. Every member is assigned in Awake by path
	/// lookup, so a renamed node in the prefab hierarchy leaves its field null or throws during
	/// Awake.
	/// </summary>
	internal class FashionAllRankBehaviour : UICommon.DlgBehaviourBase
	{
        public Transform m_tabParent;
        public IXUIButton m_BtnClose;
        public IXUISprite m_Tips;

        public IXUIScrollView m_ScrollView;
        public IXUIButton m_BtnOther;
        public IXUIButton m_BtnShare;

        public Transform m_SelectBg;

        public Transform m_MyRankFrame;
        public IXUISprite m_MyRankSp;
        public IXUILabel m_MyRankLabel;
        public IXUILabel m_MyRankName;
        public IXUILabel m_MyRankGuildName;
        public IXUILabel m_MyRankValue;
        public IXUILabel m_MyRankTag;
        public Transform m_MyRankOutOfRange;
        public IXUISprite m_MyRankIcon;
        public Transform m_MyRankHeadTra;
        public Transform m_MyRankMeli;
        public IXUILabelSymbol m_MyRankTitle;

        public Transform m_CharacterInfoFrame;
        public IXUISprite m_CharacterInfoIcon;
        public IXUILabel m_CharacterInfoName;

        public IUIDummy m_PlayerDummy;
        public IUIDummy m_SpriteDummy;
        public IUIDummy m_PetDummy;
        public IXUISprite m_CharacterSprite;

        public Transform m_AreaFrame;
        public IXUISprite m_AreaIcon;

        public XUIPool m_MainTabPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        public XUIPool m_SecondTabPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        public XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        public XUIPool m_AreaPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        /// <summary>
        /// Paths are resolved from two roots, Bg/Left for the main tabs and Bg/Right for everything
        /// else.
        /// </summary>
        void Awake()
        {
            m_BtnClose = transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton;
            Transform parent = transform.Find("Bg/Left");
            Transform parentRight = transform.Find("Bg/Right");

            m_tabParent = parent.Find("padTabs/Grid");
            Transform tpl = parent.Find("padTabs/Grid/TabTpl");
            m_MainTabPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 2, false);

            tpl = parentRight.Find("TabList/Panel/TabTpl");
            m_SecondTabPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 2, false);
            
            m_SelectBg = parentRight.Find("Rank/Panel/SelectBg");
            m_Tips = parentRight.Find("wenhao").GetComponent("XUISprite") as IXUISprite;

            tpl = parentRight.Find("Rank/Panel/NormalList/Tpl");
            // The rank rows pool under NormalList inside the scroll view's panel, so entries
            // scroll with m_ScrollView.
            m_ItemPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 10, false);

            m_ScrollView =  parentRight.Find("Rank/Panel").GetComponent("XUIScrollView") as IXUIScrollView;
            m_BtnOther =  parentRight.Find("OtherBtn").GetComponent("XUIButton") as IXUIButton;
            m_BtnShare =  parentRight.Find("ShareBtn").GetComponent("XUIButton") as IXUIButton;
            // Points at the single row template inside MyRankFrame rather than the frame itself.
            // All the own-rank widgets below are found relative to that row.
            m_MyRankFrame =  parentRight.Find("Rank/MyRankFrame/NormalList/Tpl");
            m_MyRankSp =  m_MyRankFrame.Find("RankImage").GetComponent("XUISprite") as IXUISprite;
            m_MyRankLabel = m_MyRankFrame.Find("Rank").GetComponent("XUILabel") as IXUILabel;
            m_MyRankName =  m_MyRankFrame.Find("Name").GetComponent("XUILabel") as IXUILabel;
            m_MyRankGuildName =  m_MyRankFrame.Find("GuildName").GetComponent("XUILabel") as IXUILabel;
            // The same "meili" node is held twice, once as a label (m_MyRankTag) and once as a
            // Transform (m_MyRankMeli). Its child "Value" holds the number.
            m_MyRankTag = m_MyRankFrame.Find("meili").GetComponent("XUILabel") as IXUILabel;
            m_MyRankValue =   m_MyRankFrame.Find("meili/Value").GetComponent("XUILabel") as IXUILabel;
            m_MyRankIcon = m_MyRankFrame.Find("headboard/head").GetComponent("XUISprite") as IXUISprite;
            m_MyRankHeadTra = m_MyRankFrame.Find("headboard");
            m_MyRankMeli = m_MyRankFrame.Find("meili");
            m_MyRankTitle = m_MyRankFrame.Find("title").GetComponent("XUILabelSymbol") as IXUILabelSymbol;
            m_MyRankOutOfRange  = m_MyRankFrame.Find("OutOfRange");

            m_CharacterInfoFrame = parentRight.Find("Rank/CharacterInfoFrame");
            m_CharacterInfoIcon = m_CharacterInfoFrame.Find("TitleFrame/ProfIcon").GetComponent("XUISprite") as IXUISprite;
            m_CharacterInfoName = m_CharacterInfoFrame.Find("TitleFrame/Name").GetComponent("XUILabel") as IXUILabel;
            // Three snapshot dummies share one CharacterFrame, whose own sprite is kept separately
            // in m_CharacterSprite.
            m_PlayerDummy = m_CharacterInfoFrame.Find("CharacterFrame/Snapshot").GetComponent("UIDummy") as IUIDummy;
            m_SpriteDummy = m_CharacterInfoFrame.Find("CharacterFrame/SpriteSnapshot").GetComponent("UIDummy") as IUIDummy;
            m_PetDummy = m_CharacterInfoFrame.Find("CharacterFrame/PetSnapshot").GetComponent("UIDummy") as IUIDummy;
            m_CharacterSprite = m_CharacterInfoFrame.Find("CharacterFrame").GetComponent("XUISprite") as IXUISprite;

            m_AreaFrame = parentRight.Find("Area");
            m_AreaIcon = m_AreaFrame.Find("icon").GetComponent("XUISprite") as IXUISprite;
            tpl = m_AreaFrame.Find("TabTpl");
            // The area template sits directly under the Area frame, so pooled area tabs share that
            // frame with m_AreaIcon.
            m_AreaPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 3, false);
        }
	}
}
