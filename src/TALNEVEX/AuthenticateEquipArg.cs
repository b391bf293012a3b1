/*
 * Holds one optional unsigned 64-bit field and serializes it with the Onemore.Protobuf streams,
 * writing it only when marked present. WriteTo calls CalculateSize itself when the cached size is
 * zero. ReadFrom reads until tags run out, InternalReadFrom until a length prefix is used up, and
 * both pass each tag to ReadOneField.
 */
namespace TALNEVEX
{

    //package TALNEVEX;
    //message AuthenticateEquipArg
    //{
    //optional uint64 uid = 1;
    //}
    [ProtoBuf.ProtoContract]
    public sealed class AuthenticateEquipArg : Onemore.Protobuf.IMessage
    {

        private System.UInt64 __uid;

        private bool __uidSpecified;
        [ProtoBuf.ProtoMember(1)]
        public System.UInt64 uid
        {
            get
            {
                return __uid;
            }
            set
            {
                __uid = value;
                // Setting through the property marks the field present, so even a zero uid gets
                // written.
                __uidSpecified = true;
            }
        }
        public bool uidSpecified { get { return __uidSpecified; } set { __uidSpecified = value; } }

        private int _size;


        public void WriteTo(Onemore.Protobuf.OutputStream _output)
        {
            if (_size == 0)
            {
                // must call CalculateSize to calculate _size
                CalculateSize();
            }

            if (uidSpecified)
            {
                // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): (1 <<
                // 3) | 0.
                _output.WriteTag(8);
                _output.WriteUInt64(__uid);
            }
        }

        public void ReadFrom(Onemore.Protobuf.InputStream _input)
        {
            uint _tag;
            while ((_tag = _input.ReadTag()) != 0)
                ReadOneField(_input, _tag);
        }

        internal void InternalReadFrom(Onemore.Protobuf.InputStream _input)
        {
            int length = _input.ReadLength();
            // The limit is an absolute position: starting at 10 with length 5, fields are read
            // until position 15.
            long oldLimit = _input.Position + length;
            while (_input.Position < oldLimit)
            {
                uint _tag = _input.ReadTag();
                ReadOneField(_input, _tag);
            }
        }

        private void ReadOneField(Onemore.Protobuf.InputStream _input, uint _tag)
        {
            Onemore.Protobuf.WireFormat.WireType wireType = Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
            int fieldNumber = Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
            switch (fieldNumber)
            {
                case 1:
                    {
                        this.uid = _input.ReadUInt64();
                        break;
                    }
                default:
                    // Fields with other numbers are skipped by wire type instead of failing the
                    // read.
                    _input.SkipField(wireType);
                    break;
            }
        }

        public int GetSize()
        {
            return _size;
        }

        public int CalculateSize()
        {
            _size = 0;
            if (uidSpecified)
            {
                // One tag byte plus the varint length: uid 300 takes 2 bytes, giving 3.
                _size += 1 + Onemore.Protobuf.OutputStream.ComputeUInt64Size(__uid);
            }

            return _size;
        }

    }

}
