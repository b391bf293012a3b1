/*
 * Names a single camera motion space, Local, equal to zero.
 */
namespace XMainClient
{
	internal enum CameraMotionSpace
	{
		Local
	}
}
