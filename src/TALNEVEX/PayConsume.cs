using Onemore.Protobuf;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// The nested "pre" message of RandomBossTeamMemberInfo; no file reads a field of it, so it carries none.
	/// </summary>
	[ProtoContract]
	public sealed class PayConsume : IMessage
	{
		public void WriteTo(OutputStream _output)
		{
		}

		public void ReadFrom(InputStream _input)
		{
			uint _tag;
			while ((_tag = _input.ReadTag()) != 0)
			{
				_input.SkipField(WireFormat.GetTagWireType(_tag));
			}
		}

		internal void InternalReadFrom(InputStream _input)
		{
			int _length = _input.ReadLength();
			long _last = _input.Position + _length;
			while (_input.Position < _last)
			{
				_input.SkipField(WireFormat.GetTagWireType(_input.ReadTag()));
			}
		}

		public int GetSize()
		{
			return 0;
		}

		public int CalculateSize()
		{
			return 0;
		}
	}
}
