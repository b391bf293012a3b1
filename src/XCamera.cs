namespace XMainClient
{
	/// <summary>
	/// The camera of the scene; its components handle the camera events fired by it.
	/// </summary>
	internal class XCamera : XObject
	{
	}
}
