using System.Collections.Generic;
using TALNEVEX;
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
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XOptionsDocument.uuID) as XOptionsDocument;
			}
		}

		// The timing of the two-level password, as the last reply carried it.
		public TALNEVEX.GetPasswordProtectInfoRes TwoLevelPasswordTime { get; private set; }

		public void SetTwoLevelPasswordTime(TALNEVEX.GetPasswordProtectInfoRes oRes)
		{
			this.TwoLevelPasswordTime = oRes;
		}

		// The second password was accepted in this session.
		public bool IsVerifiedPassword { get; set; }

		public bool IsSkipPassword { get; set; }

		// The server's last answer to a second password change.
		public SetPasswrodProtectStateRes TwoLevelPasswordData { get; private set; }

		public void SetTwoLevelPasswordData(SetPasswrodProtectStateRes oRes)
		{
			this.TwoLevelPasswordData = oRes;
		}

		// Keeps the value the server accepted without sending it again.
		public void OnlySetValue(XOptionsDefine option, int value)
		{
			this.m_values[option] = value;
		}

		// The second password's protection state, as the server last pushed it.
		public StateInfo TwoLevelPasswordState { get; private set; }

		public void SetTwoLevelPasswordData(PtcG2C_NoticePasswordProtectStateChange data)
		{
			this.TwoLevelPasswordState = data.Data;
		}
	}
}
