namespace XMainClient
{
	// The state of an achievement reward; no file of this build names its values.
	public enum AchieveState
	{
	}
}
