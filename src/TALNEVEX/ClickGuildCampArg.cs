namespace TALNEVEX
{
	[ProtoBuf.ProtoContract]
	public sealed class ClickGuildCampArg : Onemore.Protobuf.IMessage
	{
		private int _size = 0;

		public void WriteTo(Onemore.Protobuf.OutputStream _output)
		{
			if (_size == 0)
			{
				// cal field size and cache in _size
				CalculateSize();
			}
		}

		//default read all fields is ok, but all fields will be override
		//if this object will use as a sub object, please only call internalReadFrom. for not bubble _size value
		public void ReadFrom(Onemore.Protobuf.InputStream _input)
		{
			uint _tag;
			// A zero tag marks end of input.
			while ((_tag = _input.ReadTag()) != 0)
			{
				ReadOneField(_input, _tag);
			}
		}

		internal void InternalReadFrom(Onemore.Protobuf.InputStream _input)
		{
			// no need _size value
			// read length first
			var _end = _input.Position + _input.ReadLength();
			// Stopping at the length-prefixed end keeps an embedded copy from reading the parent's
			// later fields.
			while (_input.Position < _end)
			{
				var _tag = _input.ReadTag();
				ReadOneField(_input, _tag);
			}
		}

		private void ReadOneField(Onemore.Protobuf.InputStream _input, uint _tag)
		{
			var _wireType = Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
			var _fieldNumber = Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
			// The message has no fields, so every tag is skipped by its wire type.
			_input.SkipField(_wireType);
		}

		public int GetSize()
		{
			return _size;
		}

		//cal and cache the size of each field with tag
		public int CalculateSize()
		{
			// With no fields, the encoded size is always zero.
			_size = 0;
			return _size;
		}

		public ClickGuildCampArg()
		{
		}
	}
}
