using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Plays a cutscene (camera moves, actors and effects of a scene: engine art). The art is a
	/// blank placeholder, so a cutscene here holds nothing to play: it starts, and its length is 0.
	/// </summary>
	internal class XCutScene : XSingleton<XCutScene>
	{
		public string Playing { get; private set; }

		public bool FadeAtBegin { get; private set; }

		public bool FadeAtEnd { get; private set; }

		// The length in seconds of the cutscene last started.
		public float Length { get; private set; }

		public void Start(string location, bool bFadeAtBegin = false, bool bFadeAtEnd = true)
		{
			this.Playing = location;
			this.FadeAtBegin = bFadeAtBegin;
			this.FadeAtEnd = bFadeAtEnd;
			this.Length = 0f;
		}
	}
}
