using System;
using TALNEVEX;

namespace TALNEVEX
{
	[Serializable]
	public enum DailyDungeonType
	{
		DailyDungeonType_Daily =
#if ERROR_CHECK
			0,
#else
		0,
#endif
DailyDungeonType_Weekend =
#if ERROR_CHECK
			1,
#else
		1,
#endif
}
}
