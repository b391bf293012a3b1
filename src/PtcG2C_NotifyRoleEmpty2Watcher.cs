/*
 * Role-empty notice for watchers that carries no payload. Serialize and DeSerialize leave the
 * stream untouched, so only the message's arrival matters, and Process runs the handler that
 * checks whether to show the tip.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;


namespace XMainClient
{
	class PtcG2C_NotifyRoleEmpty2Watcher : Protocol
	{
		public PtcG2C_NotifyRoleEmpty2Watcher()
		{
		}

		override public uint GetProtoType()
		{
			return 1540;
		}

		override public void Serialize(MemoryStream stream)
		{
		}

		override public void DeSerialize(MemoryStream stream)
		{
		}

		override public void Process()
		{
			Process_PtcG2C_NotifyRoleEmpty2Watcher.Process(this);
		}
	}
}
