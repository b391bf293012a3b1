/*
 * Names the event kinds an XEventArgs carries. XEvent_Invalid is the first member and has the
 * value 0, so an ArgsDefine left at its default reads as invalid.
 */
namespace XMainClient
{
	internal enum XEventDefine
	{
		XEvent_Invalid,
		XEvent_AddItem,
		XEvent_RemoveItem,
		XEvent_ItemNumChanged,
		XEvent_ItemChangeFinished,
		XEvent_PlayerLevelChange,
		XEvent_BuffChange,
		XEvent_Move,
		XEvent_OnRevived,
		XEvent_RealDead,
		XEvent_BuffAdd,
		XEvent_BuffRemove,
		XEvent_AttributeChange,
		XEvent_CameraMotion,
		XEvent_InitCoolDownAllSkills,
		XEvent_AIEvent
	}
}
