/*
 * Gives each T a single instance, created when XSingleton<T>'s static fields initialize and
 * reached through singleton.
 */
namespace XUtliPoolLib
{
	public abstract class XSingleton<T> where T : new()
	{
		private static T _instance = new T();

		public static T singleton
		{
			get
			{
				return XSingleton<T>._instance;
			}
		}
	}
}
