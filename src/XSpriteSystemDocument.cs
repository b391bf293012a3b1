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
		}
	}
}
