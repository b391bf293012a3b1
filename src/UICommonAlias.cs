// Files outside the XMainClient.UI namespace name the dialog base as UICommon.DlgBase; UICommon is
// the namespace XMainClient.UI.UICommon.
global using UICommon = XMainClient.UI.UICommon;
