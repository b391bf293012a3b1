/*
 * A document, registered under the hash of its name, that keeps one abyss index set through
 * SetAbyssIndex.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XAbyssPartyDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAbyssPartyDocument");

		public override uint ID
		{
			get
			{
				return XAbyssPartyDocument.uuID;
			}
		}

		public int AbyssIndex { get; private set; }

		public void SetAbyssIndex(int index)
		{
			this.AbyssIndex = index;
		}
	}
}
