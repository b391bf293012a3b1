/*
 * Three options numbered implicitly 0, 1 and 2, so ReqReward is the default.
 */
namespace TALNEVEX
{
	public enum QuestionnaireOption
	{
		ReqReward,
		CloseWindow,
		LowScore
	}
}
