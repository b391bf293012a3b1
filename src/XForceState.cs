namespace XMainClient
{
	// A state an entity is forced into; stInvalid while it is in none.
	internal enum XForceState
	{
		stInvalid
	}
}
