using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The sprites: their table, which gives each sprite its model.
	/// </summary>
	internal class XSpriteSystemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpriteSystemDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static SpriteTable m_SpriteTable = new SpriteTable();

		public override uint ID
		{
			get
			{
				return XSpriteSystemDocument.uuID;
			}
		}

		public SpriteTable _SpriteTable
		{
			get
			{
				return XSpriteSystemDocument.m_SpriteTable;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XSpriteSystemDocument.AsyncLoader.AddTask("Table/SpriteTable", XSpriteSystemDocument.m_SpriteTable, false);
			XSpriteSystemDocument.AsyncLoader.AddTask("Table/SpriteAdvanced", XSpriteSystemDocument.m_SpriteAdvancedTable, false);
			XSpriteSystemDocument.AsyncLoader.AddTask("Table/SpriteSkill", XSpriteSystemDocument.m_SpriteSkillTable, false);
			XSpriteSystemDocument.AsyncLoader.Execute(callback);
		}

		public SpriteChanged LastSpriteChange { get; private set; }

		public void OnSpriteChange(PtcG2C_SpriteChangedNtf roPtc)
		{
			this.LastSpriteChange = roPtc.Data;
			this.UpdateSprites(roPtc.Data);
		}

		public static XSpriteSystemDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XSpriteSystemDocument.uuID) as XSpriteSystemDocument;
			}
		}

		public List<FightSpriteInfo> SpriteList = new List<FightSpriteInfo>();

		public int CurrentSelectSpriteIndex;

		// The sprites in battle, by uid.
		public List<ulong> FightingList = new List<ulong>();

		public FightSpriteInfo ObtainCurrentSelectSprite()
		{
			if (this.CurrentSelectSpriteIndex < 0 || this.CurrentSelectSpriteIndex >= this.SpriteList.Count)
			{
				return null;
			}
			return this.SpriteList[this.CurrentSelectSpriteIndex];
		}

		public int GetIndexByUid(ulong uid)
		{
			return this.SpriteList.FindIndex(sprite => sprite.Uid == uid);
		}

		public bool isSpriteFight(ulong uid)
		{
			return this.FightingList.Contains(uid);
		}

		// The sprites sent are taken in (a known uid is updated in place, a new one added), then the
		// views that show them are redrawn.
		private void UpdateSprites(SpriteChanged data)
		{
			for (int i = 0; i < data.sprites.Count; i++)
			{
				int index = this.GetIndexByUid(data.sprites[i].uid);
				FightSpriteInfo sprite = index < 0 ? new FightSpriteInfo() : this.SpriteList[index];
				sprite.SetData(data.sprites[i]);
				if (index < 0)
				{
					this.SpriteList.Add(sprite);
				}
			}
			if (data.fightSprites.Count > 0)
			{
				this.FightingList = new List<ulong>(data.fightSprites);
			}
			XSpriteEquipDocument.SpriteEquipOnOrOffCallback callback = XSpriteEquipDocument.Doc.m_SpriteOnOffCallBack;
			if (callback != null)
			{
				callback();
			}
			if (this.m_bagHandler != null && this.m_bagHandler.IsVisible())
			{
				this.m_bagHandler.RefreshSpriteBag();
			}
		}

		private static SpriteAdvanced m_SpriteAdvancedTable = new SpriteAdvanced();

		private static SpriteSkill m_SpriteSkillTable = new SpriteSkill();

		// The stars that make one moon in a sprite's star row.
		public static uint MOONWORTH
		{
			get
			{
				return (uint)XSingleton<XGlobalConfig>.singleton.GetInt("SpriteMoonWorth");
			}
		}

		// The colour of a sprite's name, by its quality.
		public string[] NAMECOLOR
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetAndSeparateValue("SpriteNameColor", XGlobalConfig.ListSeparator);
			}
		}

		// The tab of the sprite system shown; 0 is the player's own sprites.
		public int CurrentTag;

		// How many costs the last advance asked for: its layout plays the advance effect.
		public int IndexForUIFx { get; private set; }

		// The skills the selected sprite's advance tiers give.
		public List<uint> CurrentSpriteSkills = new List<uint>();

		public SpriteAdvanced.RowData GetSpriteAdvancedRowData(uint spriteID, uint breakNum)
		{
			foreach (SpriteAdvanced.RowData row in XSpriteSystemDocument.m_SpriteAdvancedTable.Table)
			{
				if (row.SpriteID == spriteID && row.BreakNum == breakNum)
				{
					return row;
				}
			}
			return null;
		}

		public SpriteSkill.RowData GetSpriteSkillData(short skillID, bool mainSkill, uint level)
		{
			foreach (SpriteSkill.RowData row in XSpriteSystemDocument.m_SpriteSkillTable.Table)
			{
				if (row.SkillID == (uint)skillID)
				{
					return row;
				}
			}
			return null;
		}

		// The aptitude of an attribute is the value the sprite adds to it.
		public double CalAptitude(uint attrID, double addValue, XAttributes attributes)
		{
			return addValue;
		}

		// The top of the aptitude's range in the sprite table.
		public double GetMaxAptitude(uint spriteID, int index)
		{
			SpriteTable.RowData row = XSpriteSystemDocument.m_SpriteTable.GetBySpriteID(spriteID);
			uint[][] ranges = new uint[][] { row.Range1, row.Range2, row.Range3, row.Range4, row.Range5 };
			if (index < 0 || index >= ranges.Length || ranges[index] == null || ranges[index].Length < 2)
			{
				return 0.0;
			}
			return ranges[index][1];
		}

		// The animation sprite of an advance tier (1 is the first).
		public string GetAdvanceAniSpr(int breakNum)
		{
			string[] sprites = XSingleton<XGlobalConfig>.singleton.GetAndSeparateValue("SpriteAdvanceAniSpr", XGlobalConfig.ListSeparator);
			return breakNum >= 1 && breakNum <= sprites.Length ? sprites[breakNum - 1] : string.Empty;
		}

		public void RefreshSpriteSkill()
		{
			this.CurrentSpriteSkills.Clear();
			FightSpriteInfo sprite = this.ObtainCurrentSelectSprite();
			if (sprite == null)
			{
				return;
			}
			for (uint tier = 0u; tier <= sprite.BreakNum; tier++)
			{
				SpriteAdvanced.RowData row = this.GetSpriteAdvancedRowData(sprite.SpriteID, tier);
				if (row != null && row.BuffId != null)
				{
					this.CurrentSpriteSkills.AddRange(row.BuffId);
				}
			}
		}

		public void SetIndexForUIFx(int index)
		{
			this.IndexForUIFx = index;
		}

		// Asks to advance the sprite at the index of the list, giving up the sprites named.
		public void QueryAdvanced(int index, List<ulong> costSprites)
		{
			RpcC2G_SpriteOperation rpc = new RpcC2G_SpriteOperation();
			rpc.oArg.Type = SpriteType.Sprite_Advance;
			rpc.oArg.uid = this.SpriteList[index].Uid;
			if (costSprites != null)
			{
				rpc.oArg.uids.AddRange(costSprites);
			}
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// An error shows its tip; an advance that went through redraws the advance panel at the new
		// tier and plays the effect of the cost layout it was asked with.
		public void OnSpriteOperation(SpriteOperationArg oArg, SpriteOperationRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			if (oArg.Type == SpriteType.Sprite_Advance && this.m_AdvanceHandler != null && this.m_AdvanceHandler.IsVisible())
			{
				this.m_AdvanceHandler.RefreshData();
				this.m_AdvanceHandler.ShowFx(this.IndexForUIFx);
			}
		}

		// Asks the server for the egg purchase's cooldown: the buy request with nothing to buy.
		public void QueryBuyEggCD()
		{
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_BuySpriteEgg());
		}

		// The sprite equipment bag shown, which sets itself here when made.
		public XSpriteEquipBagHandler m_bagHandler;

		// The advance panel, which sets itself here when made.
		public SpriteAdvanceHandler m_AdvanceHandler;

		// The sprite equipment marked new.
		public XNewItemTipsMgr AvailableItems = new XNewItemTipsMgr();
	}
}
