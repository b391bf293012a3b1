using System.Reflection;

namespace XMainClient
{
	internal static class PrivateExt
	{
		// The value of an object's private field by its name; null for no object or no such field.
		public static object GetPrivateField(object instance, string fieldName)
		{
			if (instance == null)
			{
				return null;
			}
			FieldInfo field = instance.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
			return field == null ? null : field.GetValue(instance);
		}
	}
}
