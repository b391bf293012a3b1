/*
 * Holds one optional error-code result and encodes it as protobuf field 1. The setter also marks
 * the field as specified, and only a specified result is written or counted in the size. Reading
 * loops over tags, stores field 1 and skips any other field, stopping either at a zero tag or at
 * the end of a length prefix.
 */
namespace TALNEVEX
{
	[ProtoBuf.ProtoContract]
	public sealed partial class ChooseSpecialEffectsRes
		: global::Onemore.Protobuf.IMessage
	{

	private ErrorCode __result;
	private bool __resultSpecified;
	[ProtoBuf.ProtoMember(1)]
	public ErrorCode result
	{
		get { return __result; }
		set { __result = value;__resultSpecified = true; }
	}
	public bool resultSpecified
	{
		get { return __resultSpecified; }
		set { __resultSpecified=value; }
	}

		private int _size;

		public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
		{
			if (_size == 0) {
				CalculateSize();
			}

			if (resultSpecified) {
				// Tag 8 is field number 1 shifted left three bits with wire type 0 (varint).
				_output.WriteTag(8);
				_output.WriteEnum((int)this.__result);
			}
		}

		/// <summary>
		/// Merges a <paramref name="_input"/> stream into this instance.
		/// </summary>
		public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
		{
			uint _tag;
			
			while ((_tag = _input.ReadTag()) != 0) {
				ReadOneField(_input, _tag);
			}
		}

		internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
		{
			var _length = _input.ReadLength();
			// Absolute stream position where this length-prefixed embedded message ends.
			var _limit = _input.Position + _length;

			while (_input.Position < _limit) {
				var _tag = _input.ReadTag();
				ReadOneField(_input, _tag);
			}
		}

		private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
		{
			var _fieldNumber = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
			switch (_fieldNumber) {
				case 1:
					// Assigning through the property also sets the specified flag, so a value that
					// was read is written again.
					this.result = (ErrorCode)_input.ReadEnum();
					break;
				default:
					_input.SkipField(global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag));
					break;
			}
		}

		public int GetSize()
		{
			// Returns the cached size, which stays 0 until CalculateSize or WriteTo runs.
			return _size;
		}

		public int CalculateSize()
		{
			_size = 0;
			if (resultSpecified) {
				// One tag byte plus the enum's varint length; for example, result value 5 gives 1
				// + 1 = 2.
				_size += 1 + global::Onemore.Protobuf.OutputStream.ComputeEnumSize((int)__result);
			}

			return _size;
		}
  }
	
}
