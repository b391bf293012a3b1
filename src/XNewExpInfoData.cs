using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// The new experience info the server last sent to the activities.
	/// </summary>
	internal class XNewExpInfoData
	{
		public NewExpInfoNtf Info { get; private set; }

		public void HandleNewExpInfoData(NewExpInfoNtf data)
		{
			this.Info = data;
		}
	}
}
