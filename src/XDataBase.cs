namespace XMainClient
{
	internal abstract class XDataBase
	{
		public abstract void Recycle();
	}
}
