/*
 * Holds the player's titles: the cover and ability title ids with their names, the tabs showing a
 * red point, a title id list per index and the ids of completed achievements. Setters replace
 * state from server replies, and the list setters copy their input.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDesignationDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDesignationDocument");

		public override uint ID
		{
			get
			{
				return XDesignationDocument.uuID;
			}
		}

		public uint MaxAbilityDesNum;

		public uint CoverDesignationID;

		public string CoverDesignationName = "";

		public uint AbilityDesignationID;

		public string AbilityDesignationName = "";

		public List<uint> TabRedPoint = new List<uint>();

		public Dictionary<int, List<uint>> DesignationList = new Dictionary<int, List<uint>>();

		public List<string> CompletedGoogleAchieves = new List<string>();

		public void SetCoverDesignationID(uint designationID, string desname)
		{
			this.CoverDesignationID = designationID;
			this.CoverDesignationName = desname;
		}

		public void SetDesignationInfo(uint type, uint designationID, string name)
		{
			// Any type other than cover or ability leaves both titles unchanged.
			if (type == (uint)BansheeDesignationType.BDT_COVER)
			{
				this.SetCoverDesignationID(designationID, name);
			}
			else if (type == (uint)BansheeDesignationType.BDT_ABILITY)
			{
				this.AbilityDesignationID = designationID;
				this.AbilityDesignationName = name;
			}
		}

		public void SetTabRedPoint(List<uint> dataList)
		{
			// This copies the list, so later changes to the caller's list don't show here; a null
			// list throws ArgumentNullException.
			this.TabRedPoint = new List<uint>(dataList);
		}

		// Setting an ability title answers with the tabs that still show a red point.
		public void DealWithAppearRedPoint(uint designationID, List<uint> dataList)
		{
			this.SetTabRedPoint(dataList);
		}

		public void SetDesignationListData(List<uint> dataList, int index)
		{
			// Replaces the list at this index, or adds the index if it is new.
			this.DesignationList[index] = new List<uint>(dataList);
		}

		public void OnGooleAchieveComplete(string id)
		{
			// Each id is kept once, in first-seen order; the check is a linear scan.
			if (!this.CompletedGoogleAchieves.Contains(id))
			{
				this.CompletedGoogleAchieves.Add(id);
			}
		}
	}
}
