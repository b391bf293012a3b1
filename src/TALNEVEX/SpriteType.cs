namespace TALNEVEX
{
	public enum SpriteType
	{
		Sprite_Advance = 1
	}
}
