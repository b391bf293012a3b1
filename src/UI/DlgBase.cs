using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI.UICommon
{
	/// <summary>
	/// A dialog: its prefab (fileName) is loaded the first time it shows, with its behaviour
	/// added; Init and RegisterEvent run once, then OnShow at each show and OnHide at each hide.
	/// </summary>
	internal abstract class DlgBase<TDlgClass, TUIBehaviour> where TDlgClass : new() where TUIBehaviour : DlgBehaviourBase, new()
	{
		private static TDlgClass _singleton = new TDlgClass();

		private bool _visible;

		public static TDlgClass singleton
		{
			get
			{
				return DlgBase<TDlgClass, TUIBehaviour>._singleton;
			}
		}

		public virtual string fileName
		{
			get
			{
				return string.Empty;
			}
		}

		public TUIBehaviour uiBehaviour { get; private set; }

		public bool IsLoaded()
		{
			return this.uiBehaviour != null;
		}

		public bool IsVisible()
		{
			return this._visible;
		}

		public void SetVisible(bool isVisible, bool bEnableAutoClose = true)
		{
			if (isVisible)
			{
				if (this._visible)
				{
					return;
				}
				this.Load();
				this.uiBehaviour.gameObject.SetActive(true);
				this._visible = true;
				this.OnShow();
			}
			else if (this._visible)
			{
				this._visible = false;
				this.uiBehaviour.gameObject.SetActive(false);
				this.OnHide();
			}
		}

		private void Load()
		{
			if (this.IsLoaded())
			{
				return;
			}
			GameObject go = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/" + this.fileName);
			this.uiBehaviour = go.AddComponent<TUIBehaviour>();
			this.Init();
			this.RegisterEvent();
		}

		protected virtual void Init()
		{
		}

		public virtual void RegisterEvent()
		{
		}

		protected virtual void OnShow()
		{
		}

		protected virtual void OnHide()
		{
		}
	}
}
