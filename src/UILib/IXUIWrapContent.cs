/*
 * A wrapped list that is given a row count and calls its init and update handlers with each row's
 * transform and index.
 */
namespace UILib
{
	public interface IXUIWrapContent : IXUIObject
	{
		void SetContentCount(int count, bool flag = false);

		void RefreshAllVisibleContents();

		void RegisterItemInitEventHandler(WrapItemInitEventHandler eventHandler);

		void RegisterItemUpdateEventHandler(WrapItemUpdateEventHandler eventHandler);
	}
}
