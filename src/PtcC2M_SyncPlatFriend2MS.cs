/*
 * Holds a platform friend sync message that is written and read as a protobuf-net message through
 * Data.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XUtliPoolLib;

namespace XMainClient
{
    class PtcC2M_SyncPlatFriend2MS : Protocol
    {
        /// <summary>
        /// Starts as an empty message, so callers can fill in its fields before Serialize writes
        /// it.
        /// </summary>
        public TALNEVEX.SyncPlatFriend2MSData Data = new TALNEVEX.SyncPlatFriend2MSData();

        override public uint GetProtoType()
        {
            return 38885;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.SyncPlatFriend2MSData>(stream);
        }

        /// <summary>
        /// Any dispatch that calls Process on an instance of this class raises an Exception, so it
        /// must never be routed to incoming handling.
        /// </summary>
        override public void Process()
        {
            //客户端发送的协议不处理
            throw new Exception("Send only protocol can not call process");
        }
    }
}
