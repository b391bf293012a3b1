/*
 * Writes a server-sent debug message to the XDebug log. PtcG2C_AIDebugInfo decodes an AIDebugMsg,
 * and its Process hands itself to Process_PtcG2C_AIDebugInfo. That class logs each line of the
 * text between cyan START and END markers.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_AIDebugInfo : Protocol
    {
        public PtcG2C_AIDebugInfo()
        {
        }

        public override uint GetProtoType()
        {
            return 60081;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<AIDebugMsg>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<AIDebugMsg>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_AIDebugInfo.Process(this);
        }

        public AIDebugMsg Data = new AIDebugMsg();
    }

    class Process_PtcG2C_AIDebugInfo
    {
        public static void Process(PtcG2C_AIDebugInfo roPtc)
        {
            // The text is split on '\n' only, so any '\r' stays in place. For msg "a\n\nb\n" the
            // parts are "a", "", "b" and "", and only "a" and "b" are logged. msg must not be
            // null, because Split is called on it.
            string[] logLines = roPtc.Data.msg.Split('\n');
            XUtliPoolLib.XSingleton<XUtliPoolLib.XDebug>.singleton.AddLog("<color=cyan>--------START--------</color>");
            for (int i = 0; i < logLines.Length; ++i)
            {
                // Empty parts, which come from blank lines or a trailing newline, are skipped, so
                // the markers never surround blank green lines.
                if(logLines[i].Length >0)XUtliPoolLib.XSingleton<XUtliPoolLib.XDebug>.singleton.AddGreenLog(logLines[i]);
            }
            XUtliPoolLib.XSingleton<XUtliPoolLib.XDebug>.singleton.AddLog("<color=cyan>--------END--------</color>");
        }
    }
}
