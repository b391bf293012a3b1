/*
 * Holds the single optional enum field, field number 1, of a protobuf response message and encodes
 * it by hand. Setting the property marks the field present, and WriteTo and CalculateSize emit or
 * count it only while marked. WriteTo fills the cached size if it is zero, and GetSize returns
 * that cache without recomputing.
 */
namespace TALNEVEX
{
    [ProtoBuf.ProtoContract]
    public sealed class ChangePasswordProtectRes : Onemore.Protobuf.IMessage {
        private TALNEVEX.ErrorCode __errorCode;
        private bool __errorCodeSpecified;
        private int _size;
        [ProtoBuf.ProtoMember(1)]
        public TALNEVEX.ErrorCode errorCode {
            get { return __errorCode; }
            // Any assignment, even of the enum's default value, marks the field present, so it is
            // written.
            set {
                __errorCode = value;
                __errorCodeSpecified = true;
            }
        }
        public bool errorCodeSpecified {
            get { return __errorCodeSpecified; }
            set { __errorCodeSpecified = value; }
        }

        public void WriteTo(Onemore.Protobuf.OutputStream _output)
        {
            if (this._size == 0)
            {
                CalculateSize();
            }
            if (this.errorCodeSpecified)
            {
                // Tag 8 is field 1 shifted left by three with wire type 0, a varint.
                _output.WriteTag(8u);
                _output.WriteEnum((int)this.__errorCode);
            }
        }

        public void ReadFrom(Onemore.Protobuf.InputStream _input)
        {
            uint fieldOrWireType;
            // A zero tag means end of input.
            while ((fieldOrWireType = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, fieldOrWireType);
            }
        }

        internal void InternalReadFrom(Onemore.Protobuf.InputStream _input)
        {
            int length = _input.ReadLength();
            // Embedded form: the end is the position after the length prefix plus the length, so a
            // position of 10 with a length of 2 stops at 12.
            long position = _input.Position + length;
            while (_input.Position < position)
            {
                uint fieldOrWireType = _input.ReadTag();
                ReadOneField(_input, fieldOrWireType);
            }
        }

        private void ReadOneField(Onemore.Protobuf.InputStream _input, uint _tag)
        {
            Onemore.Protobuf.WireFormat.WireType wire = Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
            int field = Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
            if (field == 1)
            {
                // read errorCode
                this.errorCode = (TALNEVEX.ErrorCode)_input.ReadEnum();
                return;
            }
            // Unknown fields are skipped by their wire type.
            _input.SkipField(wire);
        }

        public int GetSize()
        {
            return this._size;
        }

        public int CalculateSize()
        {
            this._size = 0;
            if (this.errorCodeSpecified)
            {
                // One byte for tag 8 plus the enum's varint length.
                this._size += 1 + Onemore.Protobuf.OutputStream.ComputeEnumSize((int)this.__errorCode);
            }
            return this._size;
        }
    }
}
