/*
 * Defines a message type with no declared fields that reads encoded input by skipping every field
 * it meets, and whose calculated size is always zero. Both read paths pass each tag to one shared
 * field handler.
 */
namespace TALNEVEX
{
    #region Messages

    [ProtoBuf.ProtoContract]
    public sealed class BlackListReport :
        global::Onemore.Protobuf.IMessage
    {
        public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
        {
            if(_size == 0)
            {
                CalculateSize();
            }
        }


        public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
        {
            uint _tag;
            // Reads tags until ReadTag returns 0, which the loop treats as the end of input.
            while((_tag = _input.ReadTag()) != 0)
            {
                ReadOneField(_input, _tag);
            }
        }

        internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
        {
            int length = _input.ReadLength();
            // The nested form is length-prefixed; for example, length 5 read at position 10 stops
            // the loop at position 15.
            long endPosition = _input.Position + length;

            while(_input.Position < endPosition)
            {
                uint _tag = _input.ReadTag();
                ReadOneField(_input, _tag);
            }
        }

        private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
        {
            global::Onemore.Protobuf.WireFormat.WireType _wireType = global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
            int _fieldNumber = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
            switch(_fieldNumber)
            {
                // No field numbers are matched, so every field is skipped according to its wire
                // type.
                default:
                    _input.SkipField(_wireType);
                    break;
            }
        }

        /// <summary>
        /// Set by CalculateSize; GetSize returns this cached value without recomputing it.
        /// </summary>
        private int _size = 0;
        public int GetSize()
        {
            return _size;
        }
        
        public int CalculateSize()
        {
            _size = 0;
        

            return _size;
        }
    }
    #endregion
    #region Enums

    #endregion
}
