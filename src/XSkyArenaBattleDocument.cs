/*
 * Holds the sky arena battle state: the latest battle data notice, and the last all-info request
 * stored as a pair with its reply.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSkyArenaBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSkyArenaBattleDocument");

		public override uint ID
		{
			get
			{
				return XSkyArenaBattleDocument.uuID;
			}
		}

		public SkyCityAllInfo BattleInfo { get; private set; }

		public SkyCityArg AllInfoArg { get; private set; }

		public SkyCityRes AllInfo { get; private set; }

		public void SetBattleInfo(PtcG2C_SkyCityBattleDataNtf roPtc)
		{
			this.BattleInfo = roPtc.Data;
		}

		public void SetBattleAllInfo(SkyCityArg oArg, SkyCityRes oRes)
		{
			this.AllInfoArg = oArg;
			this.AllInfo = oRes;
		}
	}
}
