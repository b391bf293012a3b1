/*
 * Forwards the payload of a doodad item use notice to XRaceDocument.Doc through AddInfo.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class Process_PtcG2C_DoodadItemUseNtf
	{
        public static void Process(PtcG2C_DoodadItemUseNtf roPtc)
        {
            XRaceDocument.Doc.AddInfo(roPtc.Data);
        }
	}
}
