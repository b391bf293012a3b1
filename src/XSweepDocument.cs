/*
 * Holds the last directpassRes passed to GetDirectResult, each call replacing the one before;
 * nothing here checks the reply.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSweepDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSweepDocument");

		public override uint ID
		{
			get
			{
				return XSweepDocument.uuID;
			}
		}

		public directpassRes DirectResult;

		public void GetDirectResult(directpassRes oRes)
		{
			this.DirectResult = oRes;
		}
	}
}
