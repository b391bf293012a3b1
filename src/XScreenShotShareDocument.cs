using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The share of a screenshot: the background it is shared on and the sprite it shows.
	/// </summary>
	internal class XScreenShotShareDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XScreenShotShareDocument");

		public override uint ID
		{
			get
			{
				return XScreenShotShareDocument.uuID;
			}
		}

		public ShareBgType CurShareBgType;

		public uint SpriteID;

		// A sprite's ID is the ID of its item: it exists when the item table holds it.
		public bool ExistSpriteID()
		{
			return XBagDocument.GetItemConf((int)this.SpriteID) != null;
		}

		/// <summary>The last photograph effect reply, kept as received.</summary>
		public TALNEVEX.PhotographEffect PhotographEffect;

		public void OnGetPhotoGraphEffect(TALNEVEX.PhotographEffect oRes)
		{
			this.PhotographEffect = oRes;
		}

		// The kind of share the server prompted last; 0 while none is pending.
		public static TALNEVEX.CommentType ShareIndex;

		// Opens the share screen for the prompted share.
		public static void DoShowShare()
		{
			XMainClient.UI.UICommon.DlgBase<DungeonShareView, DungeonShareBehavior>.singleton.SetVisible(true, true);
		}
	}
}
