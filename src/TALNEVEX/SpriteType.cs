/*
 * Numbers three sprite operations from 1, so the default value 0 names none of them.
 */
namespace TALNEVEX
{
	public enum SpriteType
	{
		Sprite_Advance = 1,
		Sprite_WearEquip = 2,
		Sprite_TakeOffEquip = 3
	}
}
