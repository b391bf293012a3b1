/*
 * Lets the server trigger a level script on the client. The notify decodes an
 * ExecuteLevelScriptNtf, and its handler passes the script field to the level script manager
 * singleton.
 */
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for ExecuteLevelScriptNtf notify
    internal class PtcG2C_ExecuteLevelScriptNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.ExecuteLevelScriptNtf Data = new TALNEVEX.ExecuteLevelScriptNtf();

        public override uint GetProtoType() { return 47978; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ExecuteLevelScriptNtf>(stream);}
        public override void Process() {Process_PtcG2C_ExecuteLevelScriptNtf.Process(this);}
    }
    // New Process for ExecuteLevelScriptNtf notify
    internal class Process_PtcG2C_ExecuteLevelScriptNtf
    {
        public static void Process(PtcG2C_ExecuteLevelScriptNtf roPtc)
        {
            // The script value is forwarded unchanged, and nothing else from the notify is read.
            XSingleton<XLevelScriptMgr>.singleton.RunScript(roPtc.Data.script);
        }
    }
}
