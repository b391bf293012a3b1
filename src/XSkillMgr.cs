using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// The skills an entity holds, by skill id.
	/// </summary>
	internal class XSkillMgr
	{
		private readonly Dictionary<uint, XSkillCore> _skills = new Dictionary<uint, XSkillCore>();

		public void AttachSkill(XSkillCore core)
		{
			this._skills[core.ID] = core;
		}

		public XSkillCore GetSkill(uint id)
		{
			XSkillCore core;
			this._skills.TryGetValue(id, out core);
			return core;
		}
	}
}
