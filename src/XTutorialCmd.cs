namespace XMainClient.Tutorial.Command
{
	/// <summary>
	/// One step of a tutorial as a command with its parameters.
	/// </summary>
	internal class XTutorialCmd
	{
		public string param1;

		public string param2;

		public string param3;
	}
}
