using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// A pet as the client keeps it.
	/// </summary>
	internal class XPet
	{
		// The pet's kind, its row in the pet table.
		public uint ID;

		public void Init(PetSingle data)
		{
			this.ID = data.petid;
		}
	}
}
