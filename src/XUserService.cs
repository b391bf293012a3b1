/*
 * Handles the login queue exchange and one notice that is ignored. PtcC2M_CheckQueuingReq is for
 * sending only: its Process throws. The server's CheckQueuingNtf answer enters character selection
 * on success. When the account is queuing, it waits in the queue with the reported role count and
 * time left, and any other error is ignored. NoticeHungryDown notices are decoded and then dropped
 * by an empty handler.
 */
using System;
using TALNEVEX;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcC2M_CheckQueuingReq : Protocol
	{
		public TALNEVEX.CheckQueuingReq Data = new TALNEVEX.CheckQueuingReq();
		public PtcC2M_CheckQueuingReq()
		{
		}
		public override uint GetProtoType()
		{
			return 28232u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CheckQueuingReq>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.CheckQueuingReq>(stream);
		}
		public override void Process()
		{
			// Dispatching a received message of this type raises this exception, so it must never
			// be routed as an incoming message.
			throw new Exception("Send only protocol can not call process");
		}
	}
	internal class PtcM2C_CheckQueuingNtf : Protocol
	{
		public TALNEVEX.CheckQueuingNtf Data = new TALNEVEX.CheckQueuingNtf();
		public PtcM2C_CheckQueuingNtf()
		{
		}
		public override uint GetProtoType()
		{
			return 25553u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CheckQueuingNtf>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.CheckQueuingNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_CheckQueuingNtf.Process(this);
		}
	}
	internal class Process_PtcM2C_CheckQueuingNtf
	{
		public static void Process(PtcM2C_CheckQueuingNtf roPtc)
		{
			ErrorCode errorcode = roPtc.Data.errorcode;
			if (errorcode != ErrorCode.ERR_SUCCESS)
			{
				// Any error other than ERR_ACCOUNT_QUEUING falls through with no UI change.
				if (errorcode == ErrorCode.ERR_ACCOUNT_QUEUING)
				{
					// Both the role count and the time left come from the notice, so each new
					// notice updates the wait display.
					XSingleton<XLoginDocument>.singleton.WaitForServerQueue(roPtc.Data.rolecount, roPtc.Data.timeleft);
				}
			}
			else
			{
				// ERR_SUCCESS moves straight to character selection.
				XSingleton<XLoginDocument>.singleton.EnterToSelectChar();
			}
		}
	}
	internal class PtcG2C_NoticeHungryDown : Protocol
	{
		public TALNEVEX.NoticeHungryDown Data = new TALNEVEX.NoticeHungryDown();
		public override uint GetProtoType()
		{
			return 36895u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeHungryDown>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.NoticeHungryDown>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_NoticeHungryDown.Process(this);
		}
	}
	internal class Process_PtcG2C_NoticeHungryDown
	{
		public static void Process(PtcG2C_NoticeHungryDown roPtc)
		{
		}
	}
}
