namespace TALNEVEX
{
	// The ops the treasure view sends: its tab ids for records (1 the hunt records) and its open
	// buttons for a hunt (2 the five-fold open, which shows its results in the reward panel).
	public enum TreasuresOp
	{
		OP_RCD = 1,
		OP_Refresh = 2
	}
}
