// Files outside the XMainClient.UI namespace name the dialog base as UICommon.DlgBase, and many
// name the UI's classes (UiUtility, XCommonHelpTipView…) without a using of XMainClient.UI:
// UICommon is the namespace XMainClient.UI.UICommon, and XMainClient.UI is seen everywhere.
global using UICommon = XMainClient.UI.UICommon;
global using XMainClient.UI;
// main.cs names the config as XGlobalConfig inside XMainClient without a using of XUtliPoolLib.
global using XGlobalConfig = XUtliPoolLib.XGlobalConfig;
