using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XStageProgress : XSingleton<XStageProgress>
	{
		public StageInfo Stages { get; private set; }

		public void Init(StageInfo stages)
		{
			this.Stages = stages;
		}
	}
}
