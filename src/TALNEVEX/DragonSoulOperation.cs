using System;
using TALNEVEX;

namespace TALNEVEX
{
	[Serializable]
	public enum DragonSoulOperation
	{
		DRAGONSOUL_OP_ACTIVE =
#if ERROR_CHECK
			1,
#else
		1,
#endif
DRAGONSOUL_OP_LEVELUP,
		DRAGONSOUL_OP_DIRECTUP,
		DRAGONSOUL_OP_USE
	}
}
