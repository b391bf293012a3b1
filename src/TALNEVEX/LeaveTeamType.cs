namespace TALNEVEX
{
	// The server's leave reasons; the first commit names none of them, it only casts an error number.
	public enum LeaveTeamType
	{
	}
}
