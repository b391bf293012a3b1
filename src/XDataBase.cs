namespace XMainClient
{
	internal abstract class XDataBase
	{
		public abstract void Recycle();

		// Readies a pooled instance for its next user; the base holds no state of its own.
		public virtual void Init()
		{
		}
	}
}
