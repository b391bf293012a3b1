/*
 * An item the player holds: its uid, table id, count and binding flag. The item table row is
 * looked up from itemID on each read, and the row's kind chooses a shared description object, with
 * a plain one for any other kind. The virtual members in this class give no power, no treasure and
 * no attribute type; kinds derived from XItem may override them.
 */
using System.Collections.Generic;
using XMainClient.Utility;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XItem : XDataBase
	{
		public ulong uid;
		public int itemID;
		public int itemCount;

		public bool bBinding;

		/// <summary>
		/// One instance per kind, built once for the class, so every item of a kind shares the same
		/// description object.
		/// </summary>
		private static readonly Dictionary<ItemType, IXItemDescription> _descriptions = new Dictionary<ItemType, IXItemDescription>
		{
			{ ItemType.EQUIP, new XEquipDescription() },
			{ ItemType.EMBLEM, new XEmblemDescription() },
			{ ItemType.JADE, new XJadeDescription() },
			{ ItemType.FASHION, new XFashionDescription() },
			{ ItemType.FASHION_HAIR, new XFashionHairDescription() },
			{ ItemType.ARTIFACT, new XartifactDescription() },
			{ ItemType.ANCIENT, new XAncientDescription() },
			{ ItemType.SPRITEEQUIP, new XSpriteEquipDescription() }
		};

		private static readonly IXItemDescription _normalDescription = new XNormalDescription();

		public ItemList.RowData itemConf
		{
			get
			{
				return XBagDocument.GetItemConf(this.itemID);
			}
		}

		// The kind from the item table; 0 when the item is not in it.
		public ItemType Type
		{
			get
			{
				ItemList.RowData conf = this.itemConf;
				return conf == null ? (ItemType)0 : (ItemType)conf.ItemType;
			}
		}

		// A kind without a description of its own is drawn and shown as a plain item.
		public IXItemDescription Description
		{
			get
			{
				IXItemDescription description;
				return XItem._descriptions.TryGetValue(this.Type, out description) ? description : XItem._normalDescription;
			}
		}

		/// <summary>
		/// GetPPT is called without attributes; with the GetPPT of this class it gives 0, so this
		/// is false.
		/// </summary>
		public virtual bool bHasPPT
		{
			get
			{
				return this.GetPPT(null) > 0u;
			}
		}

		public virtual bool Treasure
		{
			get
			{
				return false;
			}
		}

		public virtual AttrType Atype
		{
			get
			{
				return AttrType.None;
			}
		}

		/// <summary>
		/// Sets every field back to its empty value, uid 0 and itemID 0 included; because Recycle
		/// calls it, a pooled item comes back like a fresh one.
		/// </summary>
		public override void Init()
		{
			this.uid = 0UL;
			this.itemID = 0;
			this.itemCount = 0;
			this.bBinding = false;
		}

		// Clears the item before it goes back to its pool.
		public override void Recycle()
		{
			this.Init();
		}

		public virtual uint GetPPT(XAttributes attributes = null)
		{
			return 0u;
		}

		/// <summary>
		/// The text comes from the same GetPPT call, so an override of GetPPT changes this text as
		/// well; in this class it is "0".
		/// </summary>
		public virtual string ToPPTString(XAttributes attributes = null)
		{
			return this.GetPPT(attributes).ToString();
		}
	}
}
