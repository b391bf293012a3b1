using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI.UICommon
{
	/// <summary>
	/// A dialog: its prefab (fileName) is loaded the first time it shows, with its behaviour
	/// added; Init and RegisterEvent run once, then OnShow at each show, OnUpdate each frame while
	/// it is visible (then that of each shown handler created for it) and OnHide at each hide.
	/// </summary>
	internal abstract class DlgBase<TDlgClass, TUIBehaviour> : IParentDlg where TDlgClass : new() where TUIBehaviour : DlgBehaviourBase, new()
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

		public virtual bool autoload
		{
			get
			{
				return false;
			}
		}

		public virtual bool fullscreenui
		{
			get
			{
				return false;
			}
		}

		public virtual bool hideMainMenu
		{
			get
			{
				return false;
			}
		}

		public virtual bool isMainUI
		{
			get
			{
				return false;
			}
		}

		public virtual bool pushstack
		{
			get
			{
				return false;
			}
		}

		public virtual int group
		{
			get
			{
				return 0;
			}
		}

		public virtual int layer
		{
			get
			{
				return 0;
			}
		}

		public virtual int sysid
		{
			get
			{
				return 0;
			}
		}

		public TUIBehaviour uiBehaviour { get; private set; }

		public List<DlgHandlerBase> Handlers { get; } = new List<DlgHandlerBase>();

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
				XSingleton<XGameUI>.singleton.AddUpdate(this.Update);
				XSingleton<UIManager>.singleton.OnDialogShown(this);
				this.OnShow();
			}
			else if (this._visible)
			{
				this._visible = false;
				XSingleton<XGameUI>.singleton.RemoveUpdate(this.Update);
				this.uiBehaviour.gameObject.SetActive(false);
				this.OnHide();
				XSingleton<UIManager>.singleton.OnDialogHidden(this, this.pushstack);
			}
		}

		// The engine plays the dialog's open or close animation; here it shows or hides at once.
		public void SetVisibleWithAnimation(bool isVisible, Action callback = null)
		{
			this.SetVisible(isVisible, true);
			if (callback != null)
			{
				callback();
			}
		}

		public void Load()
		{
			if (this.IsLoaded())
			{
				return;
			}
			GameObject go = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/" + this.fileName);
			this.uiBehaviour = go.AddComponent<TUIBehaviour>();
			this.OnLoad();
			this.Init();
			this.RegisterEvent();
		}

		public void UnLoad()
		{
			if (!this.IsLoaded())
			{
				return;
			}
			this.SetVisible(false, true);
			this.UnRegisterEvent();
			this.OnUnload();
			this.Handlers.Clear();
			UnityEngine.Object.Destroy(this.uiBehaviour.gameObject);
			this.uiBehaviour = null;
		}

		protected virtual void OnLoad()
		{
		}

		protected virtual void Init()
		{
		}

		public virtual void RegisterEvent()
		{
		}

		protected virtual void UnRegisterEvent()
		{
		}

		protected virtual void OnShow()
		{
		}

		protected virtual void OnHide()
		{
		}

		protected virtual void OnUnload()
		{
		}

		public virtual void OnUpdate()
		{
		}

		private void Update()
		{
			this.OnUpdate();
			foreach (DlgHandlerBase handler in this.Handlers.ToArray())
			{
				if (handler.IsVisible())
				{
					handler.OnUpdate();
				}
			}
		}

		// The dialog comes back to the top of the stack: its shown handlers redraw.
		public virtual void StackRefresh()
		{
			foreach (DlgHandlerBase handler in this.Handlers.FindAll((DlgHandlerBase h) => h.IsVisible()))
			{
				handler.StackRefresh();
			}
		}

		public TUIBehaviour m_uiBehaviour
		{
			get
			{
				return this.uiBehaviour;
			}
		}

		// The avatar manager's pool that the dialog's models live in while it is shown; -1 for none.
		protected int m_dummPool = -1;

		protected void Alloc3DAvatarPool(string user, int maxCount = 1)
		{
			if (this.m_dummPool < 0)
			{
				this.m_dummPool = XSingleton<X3DAvatarMgr>.singleton.AllocDummyPool(user, maxCount);
			}
		}

		protected void Return3DAvatarPool()
		{
			if (this.m_dummPool >= 0)
			{
				XSingleton<X3DAvatarMgr>.singleton.ReturnDummyPool(this.m_dummPool);
				this.m_dummPool = -1;
			}
		}

		// No caller shows what the flag selects; nothing here depends on it.
		public void UnLoad(bool flag)
		{
			this.UnLoad();
		}

		// The item ids whose counts the top bar shows while this dialog is on top; none by default.
		public virtual int[] GetTitanBarItems()
		{
			return null;
		}
	}
}
