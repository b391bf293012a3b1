/*
 * Handles a notification with no payload: its arrival alone calls
 * XRechargeDocument.PayParameterNtf.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcM2C_PayParameterInfoInvalidNtf
	{
		public static void Process(PtcM2C_PayParameterInfoInvalidNtf roPtc)
		{
            XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).PayParameterNtf();
        }
    }
	/// <summary>
	/// There is no Data field, and Serialize and DeSerialize leave the stream untouched, so nothing
	/// is read or written for this message.
	/// </summary>
	internal class PtcM2C_PayParameterInfoInvalidNtf : Protocol
	{
		public override uint GetProtoType(){return 64504u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
		}
		public override void Process()
		{
			Process_PtcM2C_PayParameterInfoInvalidNtf.Process(this);
		}
	}
}
