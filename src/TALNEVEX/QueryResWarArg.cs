/*
 * Holds a QueryResWarEnum in field 1; paramSpecified is a separate, unnumbered flag that setting
 * param does not change.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryResWarArg
	{
		[ProtoMember(1)]
		public QueryResWarEnum param { get; set; }

		public bool paramSpecified { get; set; }
	}
}
