using System.Collections.Generic;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The UI's root object, with the camera that draws the UI. It knows the dialogs that are
	/// loaded and can hide every shown one at once and bring them back, without their OnHide or
	/// OnShow ("without call"): to the game they stay visible.
	/// </summary>
	internal class UIManager : XSingleton<UIManager>
	{
		private readonly List<DlgBehaviourBase> _dialogs = new List<DlgBehaviourBase>();

		private readonly List<GameObject> _hidden = new List<GameObject>();

		// The shown dialogs, in the order they were shown.
		private readonly List<IParentDlg> _shown = new List<IParentDlg>();

		public void AddDialog(DlgBehaviourBase dialog)
		{
			this._dialogs.Add(dialog);
		}

		public void OnDialogShown(IParentDlg dialog)
		{
			this._shown.Add(dialog);
		}

		// A stacked dialog that closes has the dialog shown before it, which still shows, redraw.
		public void OnDialogHidden(IParentDlg dialog, bool pushstack)
		{
			int index = this._shown.IndexOf(dialog);
			this._shown.Remove(dialog);
			if (pushstack && index > 0)
			{
				this._shown[index - 1].StackRefresh();
			}
		}

		public void HideAllUIWithOutCall()
		{
			foreach (DlgBehaviourBase dialog in this._dialogs)
			{
				if (dialog.gameObject != null && dialog.gameObject.activeSelf)
				{
					dialog.gameObject.SetActive(false);
					this._hidden.Add(dialog.gameObject);
				}
			}
		}

		public void RestoreAllUIWithOutCall()
		{
			foreach (GameObject go in this._hidden)
			{
				go.SetActive(true);
			}
			this._hidden.Clear();
		}

		private Transform _uiRoot;

		public Transform UIRoot
		{
			get
			{
				if (this._uiRoot == null)
				{
					this._uiRoot = new GameObject("UIRoot").transform;
					new GameObject("Camera").transform.SetParent(this._uiRoot);
				}
				return this._uiRoot;
			}
		}
	}
}
