using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// An artifact suit from the suit table: its artifacts, and the effects that wearing a number of
	/// them gives.
	/// </summary>
	internal class ArtifactSuit
	{
		public readonly ArtifactSuitTable.RowData Row;

		public ArtifactSuit(ArtifactSuitTable.RowData row)
		{
			this.Row = row;
		}

		public string Name
		{
			get
			{
				return this.Row.Name;
			}
		}

		public int Count
		{
			get
			{
				return this.Row.Artifacts.Length;
			}
		}

		public bool Contains(uint artifactID)
		{
			return System.Array.IndexOf(this.Row.Artifacts, artifactID) >= 0;
		}

		// How many of the suit's artifacts the bag holds.
		public int GetEquipedCount(XBodyBag bag)
		{
			int count = 0;
			for (int i = 0; bag != null && i < bag.Length; i++)
			{
				if (bag[i] != null && this.Contains((uint)bag[i].itemID))
				{
					count++;
				}
			}
			return count;
		}
	}
}
