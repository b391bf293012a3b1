/*
 * Encodes and decodes a protobuf message with one optional enum field, number 1, and tracks
 * whether that field is present. Setting errorcode also marks it present, and WriteTo writes the
 * field only when it is present. ReadFrom reads until a zero tag. InternalReadFrom reads a length
 * prefix and stops at that byte offset. Both pass each field to ReadOneField. CalculateSize stores
 * the encoded length in _size, and GetSize returns it.
 */
using UnityEngine;
using Onemore.Protobuf;

namespace TALNEVEX
{
    [ProtoBuf.ProtoContract]
    public sealed class AuthenticateEquipRes : Onemore.Protobuf.IMessage
    {
        
        private ErrorCode __errorcode;
        private bool __errorcodeSpecified;
        [ProtoBuf.ProtoMember(1)]
        public ErrorCode errorcode
        {
            set
            {
                __errorcode = value;
                __errorcodeSpecified = true;
            }
            get { return __errorcode; }
        }
        public bool errorcodeSpecified
        {
            set { __errorcodeSpecified = value; }
            get { return __errorcodeSpecified; }
        }
        
        public void WriteTo(Onemore.Protobuf.OutputStream _output)
        {
            // The size is recalculated only while the stored value is zero, so an empty message
            // recalculates on every write.
            if (_size == 0)
            {
                CalculateSize();
            }
            if (errorcodeSpecified)
            {
                // Tag 8 is field 1 shifted left three bits, plus wire type 0 (varint).
                _output.WriteTag(8);
                _output.WriteEnum((int)__errorcode);
            }
        }

        public void ReadFrom(Onemore.Protobuf.InputStream _input)
        {
            uint _tag;
            while ((_tag = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, _tag);
            }
        }

        internal void InternalReadFrom(Onemore.Protobuf.InputStream _input)
        {
            int _len = _input.ReadLength();
            long _end = _input.Position + _len;
            while (_input.Position < _end)
            {
                uint _tag = _input.ReadTag();
                ReadOneField(_input, _tag);
            }
        }

        private void ReadOneField(Onemore.Protobuf.InputStream _input, uint _tag)
        {
            Onemore.Protobuf.WireFormat.WireType wt = Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
            int _field = (int)Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
            switch (_field)
            {
                case 1:
                    errorcode = (ErrorCode)_input.ReadEnum();
                    break;
                default:
                    // Unknown fields are skipped by their wire type, so the fields after them
                    // still parse.
                    _input.SkipField(wt);
                    break;
            }
        }

        private int _size = 0;
        public int GetSize()
        {
            return _size;
        }
        public int CalculateSize()
        {
            _size = 0;
            if (errorcodeSpecified)
            {
                // One tag byte plus the enum's varint length; for example, value 3 gives 1 + 1 =
                // 2.
                _size += 1 + Onemore.Protobuf.OutputStream.ComputeEnumSize((int)__errorcode);
            }
            return _size;
        }
	}
}
