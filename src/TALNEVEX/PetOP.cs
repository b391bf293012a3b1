/*
 * Enum numbered from PetFellow = 1 to IgnorePetPairRideInvite = 9, so 0 names no member.
 */
namespace TALNEVEX
{
	public enum PetOP
	{
		PetFellow = 1,
		PetFight,
		PetRelease,
		ExpandSeat,
		PetTouch,
		SetPetPairRide,
		QueryPetPairRideInvite,
		OffPetPairRide,
		IgnorePetPairRideInvite
	}
}
