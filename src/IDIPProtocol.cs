/*
 * Receives server pushes that carry messages, punishment info and chat-clearing requests. Each
 * Protocol class holds one Data object that protobuf-net fills in DeSerialize. Its Process
 * forwards the object to a static handler, which fetches a document and calls one method on it.
 * The message and punishment pushes each come in a G2C and an M2C form with the same payload type
 * and the same handling. Either source therefore ends in the same XIDIPDocument call.
 */
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class PtcG2C_NotifyIdipMessageGs : Protocol
    {
        /// <summary>
        /// Starts as an empty instance and is replaced, not updated, when DeSerialize reads an
        /// incoming push.
        /// </summary>
        public IdipMessage Data = new IdipMessage();

        override public uint GetProtoType()
        {
            return 59353u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = Serializer.Deserialize<IdipMessage>(oStream);
        }

        override public void Process()
        {
            Process_PtcG2C_NotifyIdipMessageGs.Process(this);
        }
    }

    class Process_PtcG2C_NotifyIdipMessageGs
    {
        public static void Process(PtcG2C_NotifyIdipMessageGs roPtc)
        {
            XIDIPDocument idipDoc = XDocuments.GetSpecificDocument<XIDIPDocument>(XIDIPDocument.uuID);

            // This is the same call as in the M2C handler below, so a message is handled
            // identically whichever side sent it.
            idipDoc.DealWithIDIPMessage(roPtc.Data);
        }
    }
    
    class PtcM2C_NotifyIdipMessageMs : Protocol
    {
        public IdipMessage Data = new IdipMessage();

        override public uint GetProtoType()
        {
            return 48558u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = Serializer.Deserialize<IdipMessage>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_NotifyIdipMessageMs.Process(this);
        }
    }

    class Process_PtcM2C_NotifyIdipMessageMs
    {
        public static void Process(PtcM2C_NotifyIdipMessageMs roPtc)
        {
            XIDIPDocument idipDoc = XDocuments.GetSpecificDocument<XIDIPDocument>(XIDIPDocument.uuID);

            idipDoc.DealWithIDIPMessage(roPtc.Data);

        }
    }

    /// <summary>
    /// Differs from PtcM2C_IdipPunishInfoMsNtf only in its protocol id; the payload type and the
    /// handling are the same.
    /// </summary>
    class PtcG2C_IdipPunishInfoNtf : Protocol
    {
        public IdipPunishInfo Data = new IdipPunishInfo();

        override public uint GetProtoType()
        {
            return 46304u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = Serializer.Deserialize<IdipPunishInfo>(oStream);
        }

        override public void Process()
        {
            Process_PtcG2C_IdipPunishInfoNtf.Process(this);
        }
    }

    class Process_PtcG2C_IdipPunishInfoNtf
    {
        public static void Process(PtcG2C_IdipPunishInfoNtf roPtc)
        {
            XIDIPDocument idipDoc = XDocuments.GetSpecificDocument<XIDIPDocument>(XIDIPDocument.uuID);

            // Punishment payloads go to DealWithIDIPTips, not DealWithIDIPMessage, although both
            // methods belong to the same document.
            idipDoc.DealWithIDIPTips(roPtc.Data);

        }
    }

    class PtcM2C_IdipPunishInfoMsNtf : Protocol
    {
        public IdipPunishInfo Data = new IdipPunishInfo();

        override public uint GetProtoType()
        {
            return 8208u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = Serializer.Deserialize<IdipPunishInfo>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_IdipPunishInfoMsNtf.Process(this);
        }
    }

    class Process_PtcM2C_IdipPunishInfoMsNtf
    {
        public static void Process(PtcM2C_IdipPunishInfoMsNtf roPtc)
        {
            XIDIPDocument idipDoc = XDocuments.GetSpecificDocument<XIDIPDocument>(XIDIPDocument.uuID);

            // Matches the G2C punishment handler exactly, so both push sources lead to the same
            // tips handling.
            idipDoc.DealWithIDIPTips(roPtc.Data);

        }
    }

    class PtcM2C_IdipClearChatNtf : Protocol
    {
        public IdipClearChatInfo Data = new IdipClearChatInfo();

        override public uint GetProtoType()
        {
            return 47934u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = Serializer.Deserialize<IdipClearChatInfo>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_IdipClearChatNtf.Process(this);
        }
    }

    class Process_PtcM2C_IdipClearChatNtf
    {
        public static void Process(PtcM2C_IdipClearChatNtf roPtc)
        {
            XChatDocument doc = XDocuments.GetSpecificDocument<XChatDocument>(XChatDocument.uuID);
            // The same roleid is cleared first from the chat document and then from
            // XVoiceQADocument. One push therefore removes that role's messages from both places,
            // and a change to one call should keep the other in step.
            doc.ClearRoleMsg(roPtc.Data.roleid);

            XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).IDIPClearRoleMsg(roPtc.Data.roleid);
        }
    }
    
}
