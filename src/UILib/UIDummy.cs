/*
 * A dummy widget that adds nothing; its transform comes from MonoBehaviour.
 */
namespace UILib
{
	public class UIDummy : XUIObject, IUIDummy
	{
	}
}
