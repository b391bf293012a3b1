namespace TALNEVEX
{
	public enum XPlayerState
	{
		Normal
	}
}
