/*
 * Stores the latest pay-special notice data and chest reply; both are replaced on every call, and
 * only these two setters can write them.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTimeLimitGiftDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTimeLimitGiftDocument");

		public override uint ID
		{
			get
			{
				return XTimeLimitGiftDocument.uuID;
			}
		}

		public static XTimeLimitGiftDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XTimeLimitGiftDocument>(XTimeLimitGiftDocument.uuID);
			}
		}

		public PaySpecialClientData PaySpecialData { get; private set; }

		public GetPaySpecialChestRes ChestInfo { get; private set; }

		public void SetPaySpecialNtf(PtcG2C_PaySpecial roPtc)
		{
			// Keeps only the notice's Data, not the protocol object itself.
			this.PaySpecialData = roPtc.Data;
		}

		public void SetGetPaySpecialChestInfo(GetPaySpecialChestRes oRes)
		{
			this.ChestInfo = oRes;
		}
	}
}
