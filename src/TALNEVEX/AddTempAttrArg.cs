/*
 * Holds one optional unsigned 32-bit protobuf field, number 1, plus a flag recording whether it
 * was set. Writing emits the field only when the flag is set. Both read paths hand each tag to one
 * dispatcher, and size is cached by CalculateSize.
 */
using Onemore.Protobuf;

namespace TALNEVEX
{
    [ProtoBuf.ProtoContract]
    public sealed class AddTempAttrArg : IMessage
    {
        private uint __type;
        private bool __typeSpecified = false;
        private int _size;
        [ProtoBuf.ProtoMember(1)]
        public uint type
        {
            get
            {
                return __type;
            }
            set
            {
                __type = value;
                // Any assignment marks the field present, so even 0 is written.
                __typeSpecified = true;
            }
        }
        public bool typeSpecified
        {
            get
            {
                return __typeSpecified;
            }
            set
            {
                __typeSpecified = value;
            }
        }

        public void WriteTo(OutputStream _output)
        {
            // The cached size is computed lazily; while the field is unset it stays 0, so it is
            // recomputed on each write.
            if (_size == 0)
            {
                CalculateSize();
            }
            if (typeSpecified)
            {
                // Tag 8 is field 1 shifted left three bits with wire type 0 (varint).
                _output.WriteTag(8);
                _output.WriteUInt32(__type);
            }
        }

        public void ReadFrom(InputStream _input)
        {
            uint _tag;
            // ReadTag yields 0 at end of input, which ends the loop.
            while ((_tag = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, _tag);
            }
        }

        internal void InternalReadFrom(InputStream _input)
        {
            int _length = _input.ReadLength();
            // The nested form stops at the end of its length prefix, not at end of stream.
            long _last = _input.Position + _length;
            while (_input.Position < _last)
            {
                uint _tag = _input.ReadTag();
                ReadOneField(_input, _tag);
            }
        }

        private void ReadOneField(InputStream _input, uint _tag)
        {
            WireFormat.WireType _type = WireFormat.GetTagWireType(_tag);
            int _field = WireFormat.GetTagFieldNumber(_tag);
            switch (_field)
            {
              case 1:
                type = _input.ReadUInt32();
                break;
              default:
                // Unknown fields are skipped by wire type and not kept.
                _input.SkipField(_type);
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
            if (typeSpecified)
            {
                // One tag byte plus the varint length, e.g. 300 takes 2 bytes, giving 3.
                _size += 1 + OutputStream.ComputeUInt32Size(__type);
            }
            return _size;
        }
    }
}
