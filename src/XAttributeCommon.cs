namespace XMainClient
{
	internal static class XAttributeCommon
	{
		// An attribute's name is the string table's row AttrName_<id>.
		public static string GetAttrStr(int attrID)
		{
			return XStringDefineProxy.GetString("AttrName_" + attrID);
		}

		public static string GetAttrValueStr(int attrID, int attrValue)
		{
			return "+" + attrValue;
		}
	}
}
