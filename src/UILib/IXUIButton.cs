namespace UILib
{
	public delegate bool ButtonClickEventHandler(IXUIButton button);

	public interface IXUIButton : IXUIObject
	{
		void RegisterClickEventHandler(ButtonClickEventHandler eventHandler);
	}
}
