/*
 * Three named values, Reqward, CloseWindow and LowScore, numbered 0, 1 and 2 by default.
 */
namespace XMainClient
{
	internal enum QuestionnaireType
	{
		Reqward,
		CloseWindow,
		LowScore
	}
}
