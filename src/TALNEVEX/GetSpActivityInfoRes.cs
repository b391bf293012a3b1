/*
 * A protobuf-net response that carries an ErrorCode and four lists of GlobalInfo, SpactTaskInfo,
 * SpactTimeInfo and OperaActInfo entries, tagged 1 to 5.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSpActivityInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		/// <summary>
		/// Each list starts empty but has a public setter, so a caller can replace it or set it to
		/// null.
		/// </summary>
		[ProtoMember(2)]
		public List<GlobalInfo> globalconf { get; set; } = new List<GlobalInfo>();

		[ProtoMember(3)]
		public List<SpactTaskInfo> spacttaskconf { get; set; } = new List<SpactTaskInfo>();

		[ProtoMember(4)]
		public List<SpactTimeInfo> spacttimeconf { get; set; } = new List<SpactTimeInfo>();

		[ProtoMember(5)]
		public List<OperaActInfo> operaactconf { get; set; } = new List<OperaActInfo>();
	}
}
