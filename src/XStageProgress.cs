/*
 * As a singleton, it gives every caller one shared set of fetched chests and stage info; Init
 * replaces the stage info.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's progress through the chapters: the chapter chests already fetched.
	/// </summary>
	internal class XStageProgress : XSingleton<XStageProgress>
	{
		/// <summary>
		/// A chest is keyed by its chapter and chest ids together, and KeyValuePair compares both
		/// values, so (3, 2) and (4, 2) count as different chests.
		/// </summary>
		private readonly HashSet<KeyValuePair<uint, uint>> _fetchedChests = new HashSet<KeyValuePair<uint, uint>>();

		public bool IsChapterBoxFetched(uint chapterID, uint chestID)
		{
			return this._fetchedChests.Contains(new KeyValuePair<uint, uint>(chapterID, chestID));
		}

		public void OnFetchChapterBoxSucc(uint chapterID, uint chestID)
		{
			this._fetchedChests.Add(new KeyValuePair<uint, uint>(chapterID, chestID));
		}

		public StageInfo Stages { get; private set; }

		public void Init(StageInfo stages)
		{
			this.Stages = stages;
		}
	}
}
