/*
 * Lifecycle of one part of a dialog: EnsureCreate builds the handler once, loads its panel, runs
 * Init then RegisterEvent, and records it in the parent dialog's handler list when the parent is
 * an IParentDlg; every call then sets visibility, which runs OnShow or OnHide after those steps.
 * EnsureUnload reverses this by calling OnUnload, which unregisters events, then removing the
 * handler from the parent list and clearing the caller's reference. Subclasses override the empty
 * hooks, and a part may also hold one 3D avatar pool through m_dummPool.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// A part of a dialog: its panel is its own prefab (FileName) under the parent it is created
	/// in, or the parent itself when it has none.
	/// </summary>
	internal abstract class DlgHandlerBase
	{
		public GameObject PanelObject { get; private set; }

		private IParentDlg parentDlg;

		public Transform transform
		{
			get
			{
				return this.PanelObject.transform;
			}
		}

		protected virtual string FileName
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// This wraps the Transform overload and drops its return value; the caller's reference is
		/// set through ref.
		/// </summary>
		public static void EnsureCreate<T>(ref T handler, GameObject parent, object parentDlg, bool visible) where T : DlgHandlerBase, new()
		{
			DlgHandlerBase.EnsureCreate<T>(ref handler, parent.transform, visible, parentDlg);
		}

		public static T EnsureCreate<T>(ref T handler, Transform parent, bool visible, object parentDlg) where T : DlgHandlerBase, new()
		{
			// A handler that already exists is reused, so a second call only changes visibility;
			// passing false, for example, hides it.
			if (handler == null)
			{
				handler = new T();
				handler.Load(parent);
				// If parentDlg is not an IParentDlg, the handler goes on no list, and EnsureUnload
				// then has nothing to remove.
				handler.parentDlg = parentDlg as IParentDlg;
				if (handler.parentDlg != null)
				{
					handler.parentDlg.Handlers.Add(handler);
				}
			}
			handler.SetVisible(visible);
			return handler;
		}

		public static void EnsureUnload<T>(ref T handler) where T : DlgHandlerBase
		{
			if (handler != null)
			{
				handler.OnUnload();
				if (handler.parentDlg != null)
				{
					handler.parentDlg.Handlers.Remove(handler);
				}
				handler = null;
			}
		}

		private void Load(Transform parent)
		{
			// With an empty FileName, which is the default, the parent object itself is the panel,
			// so hiding the part also hides that parent.
			if (string.IsNullOrEmpty(this.FileName))
			{
				this.PanelObject = parent.gameObject;
			}
			else
			{
				this.PanelObject = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/" + this.FileName);
				this.PanelObject.transform.SetParent(parent);
			}
			this.Init();
			this.RegisterEvent();
		}

		public void SetVisible(bool bVisible)
		{
			this.PanelObject.SetActive(bVisible);
			if (bVisible)
			{
				this.OnShow();
			}
			else
			{
				this.OnHide();
			}
		}

		public bool IsVisible()
		{
			return this.PanelObject != null && this.PanelObject.activeInHierarchy;
		}

		protected virtual void Init()
		{
		}

		public virtual void RegisterEvent()
		{
		}

		public virtual void UnRegisterEvent()
		{
		}

		protected virtual void OnShow()
		{
		}

		protected virtual void OnHide()
		{
		}

		public virtual void OnUnload()
		{
			this.UnRegisterEvent();
		}

		public virtual void OnUpdate()
		{
		}

		public virtual void StackRefresh()
		{
		}

		public virtual void RefreshData()
		{
		}

		// The avatar pool that this part's 3D models are shown from, -1 while it has none.
		protected int m_dummPool = -1;

		protected void Alloc3DAvatarPool(string user, int count = 1)
		{
			if (this.m_dummPool < 0)
			{
				this.m_dummPool = XSingleton<X3DAvatarMgr>.singleton.AllocDummyPool(user, count);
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
	}
}
