using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// One skill of an entity with its script data (Soul), the targets its results have hurt, the
	/// results it has fired and the warning areas placed for it.
	/// </summary>
	internal class XSkillCore
	{
		public XSkillCore(uint id, XSkillData soul)
		{
			this.ID = id;
			this.Soul = soul;
		}

		public uint ID { get; private set; }

		public XSkillData Soul { get; private set; }

		// The entities that the skill's results have hurt; a result hurts each of them once until cleared.
		public readonly HashSet<ulong> HurtTargets = new HashSet<ulong>();

		public readonly List<XFiredResult> FiredResults = new List<XFiredResult>();

		// The warning areas that the server placed at random, by the entity each is placed for.
		public readonly Dictionary<ulong, List<Vector3>> RandomWarningPos = new Dictionary<ulong, List<Vector3>>();

		public void ClearHurtTarget()
		{
			this.HurtTargets.Clear();
		}

		// The warnings of the last notice replace those placed before.
		public void BuildRandomWarningPos(List<WarningRandomItem> items)
		{
			this.RandomWarningPos.Clear();
			foreach (WarningRandomItem item in items)
			{
				List<Vector3> places = new List<Vector3>();
				foreach (Vec3 pos in item.pos)
				{
					places.Add(new Vector3(pos.x, pos.y, pos.z));
				}
				this.RandomWarningPos[item.id] = places;
			}
		}
	}
}
