/*
 * Holds a QAIDName list that is never null, has no setter and is written as repeated field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QAIDNameList
	{
		[ProtoMember(1)]
		public List<QAIDName> idname { get; } = new List<QAIDName>();
	}
}
