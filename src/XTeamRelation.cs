namespace XMainClient
{
	internal class XTeamRelation
	{
		// Bit flags: a role can be a guild mate, a friend and a partner at once.
		public enum Relation
		{
			TR_GUILD = 1,
			TR_FRIEND = 2,
			TR_PARTNER = 4
		}

		private int _relations;

		public void Reset()
		{
			this._relations = 0;
		}

		public void Append(Relation relation, bool value)
		{
			if (value)
			{
				this._relations |= (int)relation;
			}
			else
			{
				this._relations &= ~(int)relation;
			}
		}
	}
}
