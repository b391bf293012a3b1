// Stand-in for the engine's platform names; only those the project names, and the one this machine is.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}
}
