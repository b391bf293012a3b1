/*
 * Carries one QuestionnaireOption, named client_option, in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReqQuestionnaireRewardData
	{
		[ProtoMember(1)]
		public QuestionnaireOption client_option { get; set; }
	}
}
