/*
 * Player entity that exposes its inherited Attributes under the PlayerAttributes name.
 */
namespace XMainClient
{
	internal class XPlayer : XRole
	{
		public XAttributes PlayerAttributes
		{
			get
			{
				return this.Attributes;
			}
		}
	}
}
