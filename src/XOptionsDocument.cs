using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's option settings, by option; an option never set is 0.
	/// </summary>
	internal class XOptionsDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XOptionsDocument");

		private readonly Dictionary<XOptionsDefine, int> m_values = new Dictionary<XOptionsDefine, int>();

		public override uint ID
		{
			get
			{
				return XOptionsDocument.uuID;
			}
		}

		public int GetValue(XOptionsDefine option)
		{
			int value;
			this.m_values.TryGetValue(option, out value);
			return value;
		}

		// No caller shows what the bool selects; nothing here depends on it.
		public void SetValue(XOptionsDefine option, int value, bool flag = false)
		{
			this.m_values[option] = value;
		}


		public static XOptionsDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XOptionsDocument>(XOptionsDocument.uuID);
			}
		}

		// The second password: verified this session, or skipped.
		public bool IsVerifiedPassword { get; set; }

		public bool IsSkipPassword { get; set; }
	}
}
