/*
 * Receives the doodad item notification and discards it, because Process has an empty body.
 */
using XUtliPoolLib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_DoodadItemAddNtf
	{
	    public static void Process(PtcG2C_DoodadItemAddNtf roPtc)
        {
        }
	}
}
