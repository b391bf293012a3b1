/*
 * GetEvent always returns a newly constructed T; no instance is kept or handed out twice.
 */
namespace XMainClient
{
	internal static class XEventPool<T> where T : XEventArgs, new()
	{
		public static T GetEvent()
		{
			return new T();
		}
	}
}
