/*
 * Plain enum: PeriodTaskType_Daily is 0 and PeriodTaskType_Weekly is 1.
 */
namespace TALNEVEX
{
	public enum PeriodTaskType
	{
		PeriodTaskType_Daily,
		PeriodTaskType_Weekly,
	}
}
