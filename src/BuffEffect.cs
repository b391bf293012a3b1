namespace XMainClient
{
	/// <summary>
	/// One effect of a buff on the entity that carries it: OnAdd when the buff comes, OnRemove when it goes.
	/// </summary>
	internal abstract class BuffEffect
	{
		public abstract void OnAdd(XEntity entity, CombatEffectHelper pEffectHelper);

		public abstract void OnRemove(XEntity entity, bool IsReplaced);
	}
}
