/*
 * Receives the server's random-task notice. The decoded randomtask message arrives in Data, and
 * its handler gives the task id to the level document.
 */
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    // PROTOCOL PTC

    // New Protocol for TakeRandomTask notify
    internal class PtcG2C_TakeRandomTask : Protocol
    {
        // Online Game Args
        public TALNEVEX.randomtask Data = new TALNEVEX.randomtask();

        public override uint GetProtoType() { return 8442; }
        public override void Serialize(System.IO.MemoryStream stream) { ProtoBuf.Serializer.Serialize(stream, this.Data); }
        public override void DeSerialize(System.IO.MemoryStream stream) { this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.randomtask>(stream); }
        public override void Process()
        {
            Process_PtcG2C_TakeRandomTask.Process(this);
        }
    }
    internal class Process_PtcG2C_TakeRandomTask
    {
        public static void Process(PtcG2C_TakeRandomTask roPtc)
        {
            XLevelDocument doc = XDocuments.GetSpecificDocument<XLevelDocument>(XLevelDocument.uuID);
            // Only taskid is read from the message, and the document is looked up by uuID on each
            // notify.
            doc.OnTaskRandomTask(roPtc.Data.taskid);
        }
    }
}
