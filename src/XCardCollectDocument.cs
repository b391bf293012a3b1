/*
 * Keeps the card atlas state the server reports back: a star count per group, the set of activated
 * group ids, and the request and reply of the last manual and automatic break.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCardCollectDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCardCollectDocument");

		public override uint ID
		{
			get
			{
				return XCardCollectDocument.uuID;
			}
		}

		public Dictionary<int, int> GroupStar = new Dictionary<int, int>();

		public HashSet<uint> ActivatedGroups = new HashSet<uint>();

		public breakAtlas LastBreakArg;

		public breakAtlasRes LastBreakRes;

		public AutoBreakAtlasArg LastAutoBreakArg;

		public AutoBreakAtlasRes LastAutoBreakRes;

		public void ChangeStar(int star, int groupId)
		{
			// Overwrites any earlier star for the group; a new group id adds an entry.
			this.GroupStar[groupId] = star;
		}

		public void OnActive(ActivatAtlasArg oArg, ActivatAtlasRes oRes)
		{
			// Taken from the request; being a set, a group activated twice keeps one entry.
			this.ActivatedGroups.Add(oArg.groupid);
		}

		public void OnBreak(breakAtlas oArg, breakAtlasRes oRes)
		{
			this.LastBreakArg = oArg;
			this.LastBreakRes = oRes;
		}

		public void OnAutoBreak(AutoBreakAtlasArg oArg, AutoBreakAtlasRes oRes)
		{
			this.LastAutoBreakArg = oArg;
			this.LastAutoBreakRes = oRes;
		}
	}
}
