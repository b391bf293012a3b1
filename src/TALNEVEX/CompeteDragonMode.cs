using System;
using TALNEVEX;

namespace TALNEVEX
{
	[Serializable]
	public enum CompeteDragonMode
	{
		CompeteDragonMode_UnFair =
#if ERROR_CHECK
			0,
#else
		0,
#endif
CompeteDragonMode_Fair =
#if ERROR_CHECK
			1,
#else
		1,
#endif
}
}
