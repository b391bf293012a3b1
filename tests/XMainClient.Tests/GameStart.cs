using UnityEngine;
using XMainClient;
using XUtliPoolLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XMainClient.Tests
{
	/// <summary>Starts the client as the engine does and runs its frames.</summary>
	internal static class GameStart
	{
		public const float FrameTime = 0.1f;

		public static GameObject Start()
		{
			GameObject root = new GameObject("XGame");
			root.AddComponent<XGameEntrance>();
			return root;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				EngineLoop.Step(FrameTime);
			}
		}
	}
}
