/*
 * Two protobuf messages, an argument carrying an unsigned id and a response carrying an ErrorCode
 * result, each with one optional field number 1 whose presence is tracked by a Specified flag.
 * WriteTo emits the field only when that flag is set. ReadFrom consumes tags until the stream
 * yields tag 0. InternalReadFrom reads a length prefix and stops at that boundary, so a message
 * can be read when embedded inside another. Both readers hand each tag to ReadOneField.
 */
using Onemore.Protobuf;

namespace TALNEVEX
{
    [ProtoBuf.ProtoContract]
    public sealed class ActivatePreShowArg : IMessage
    {
        private uint __id;
        /// <summary>
        /// Presence flag: the property setter raises it, and clearing it through idSpecified
        /// suppresses output while leaving __id as it was.
        /// </summary>
        private bool __idSpecified;

        /// <summary>
        /// Cached byte count from the last CalculateSize call; GetSize returns it, so it stays 0
        /// until sizing runs.
        /// </summary>
        private int _size = 0;

        [ProtoBuf.ProtoMember(1)]
        public uint id
        {
            get { return __id; }
            set { __id = value; __idSpecified = true; }
        }

        public bool idSpecified
        {
            get { return __idSpecified; }
            set { __idSpecified = value; }
        }

        public void WriteTo(OutputStream _output)
        {
            if (_size == 0)
                CalculateSize();

            if (idSpecified)
            {
                // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1 << 3 | 0 =
                // 8.
                _output.WriteTag(8u);
                _output.WriteUInt32(__id);
            }
        }

        public void ReadFrom(InputStream _input)
        {
            uint tag;
            while ((tag = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, tag);
            }
        }

        internal void InternalReadFrom(InputStream _input)
        {
            int length = _input.ReadLength();
            // Absolute end position of this message, so reading stops exactly at the length prefix
            // boundary, e.g. Position 10 with length 3 reads through position 12.
            long limit = _input.Position + length;
            while (_input.Position < limit)
            {
                uint tag = _input.ReadTag();
                ReadOneField(_input, tag);
            }
        }

        private void ReadOneField(InputStream _input, uint _tag)
        {
            var wireType = WireFormat.GetTagWireType(_tag);
            var fieldNumber = (int)WireFormat.GetTagFieldNumber(_tag);

            switch (fieldNumber)
            {
                case 1:
                    {
                        id = _input.ReadUInt32();
                        break;
                    }
                default:
                    // Unknown field numbers are skipped by wire type, so data carrying extra
                    // fields still parses.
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

            if (idSpecified)
            {
                // One byte for the tag plus the varint length of the value: id 300 needs two
                // varint bytes, giving a size of 3.
                _size += 1 + Onemore.Protobuf.OutputStream.ComputeUInt32Size(__id);
            }

            return _size;
        }
    }

    [ProtoBuf.ProtoContract]
    public sealed class ActivatePreShowRes : IMessage
    {
        private ErrorCode __result;
        /// <summary>
        /// Set by the result setter; only when it is true is field 1 written.
        /// </summary>
        private bool __resultSpecified;

        private int _size = 0;

        [ProtoBuf.ProtoMember(1)]
        public ErrorCode result
        {
            get { return __result; }
            set { __result = value; __resultSpecified = true; }
        }

        public bool resultSpecified
        {
            get { return __resultSpecified; }
            set { __resultSpecified = value; }
        }

        public void WriteTo(OutputStream _output)
        {
            if (_size == 0)
                CalculateSize();

            if (resultSpecified)
            {
                _output.WriteTag(8u);
                _output.WriteEnum((int)__result);
            }
        }

        public void ReadFrom(InputStream _input)
        {
            uint tag;
            while ((tag = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, tag);
            }
        }

        internal void InternalReadFrom(InputStream _input)
        {
            int length = _input.ReadLength();
            long limit = _input.Position + length;
            while (_input.Position < limit)
            {
                uint tag = _input.ReadTag();
                ReadOneField(_input, tag);
            }
        }

        private void ReadOneField(InputStream _input, uint _tag)
        {
            var wireType = WireFormat.GetTagWireType(_tag);
            var fieldNumber = (int)WireFormat.GetTagFieldNumber(_tag);

            switch (fieldNumber)
            {
                case 1:
                    {
                        // Assigning through the property also marks the result as present.
                        result = (ErrorCode)_input.ReadEnum();
                        break;
                    }
                default:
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

            if (resultSpecified)
            {
                // One tag byte plus the varint size of the enum's integer value.
                _size += 1 + Onemore.Protobuf.OutputStream.ComputeEnumSize((int)__result);
            }

            return _size;
        }
    }

}
