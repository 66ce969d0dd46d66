/*
 * Drives the lifecycle of one UI window built from a prefab under Resources, with the prefab name
 * as the key into a static load-state table that every UIModule shares. The first Open of a name
 * marks it Loading and starts the Load coroutine. That coroutine runs OnLoadPretreat, waits for
 * LoadDepend and one more frame, marks the name Done, then instantiates the window through
 * CreatedUI. Once the name is Done, Open either instantiates again or re-shows the existing
 * object. Hide only deactivates the window. Close destroys it right away only for layers outside
 * the navigation set. Subclasses react through the virtual On* hooks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace SymeVo
{
	public class UIModule
	{
		public delegate void LoadCompletedNotify(UIModule uiObject);

		private enum LoadSate
		{
			LoadSate_NotLoad = 0,
			LoadSate_Loading,
			LoadSate_Done,
		}

		public enum UIShowState
		{
			UIState_Normal = 0,
			UIState_Close,
			UIState_Hide,
		}

		public bool overLayer;
		public bool canotOverLayer;
		public _UILayer ShowLayer;
		public _UIAdaptive ShowAdp;
		UIShowState m_UIShowState;
		protected GameObject m_WndObject;
		public string PrefabName;
		protected List<string> m_DependObjList = new List<string>();
		//资源加载完的回调通知.
		public LoadCompletedNotify CompletedNotify;

		[HideInInspector]
		private int uiIndex = 0;

		[HideInInspector]
		private int dynamicLabel = 0;

		//已经加载的UI界面。
		static SortedList<string, LoadSate> m_WinLoadList = new SortedList<string, LoadSate>();

		/// <summary>
		/// 打开界面.
		/// </summary>
		public void Open()
		{
			// The state is set before any loading, so a Hide that arrives while the coroutine runs
			// can still be honoured at the end of CreatedUI.
			m_UIShowState = UIShowState.UIState_Normal;
			// A null window with a Done name means this module either never instantiated its
			// window or had it destroyed by Close_Navigation, so it is built again.
			if (HasDone(PrefabName))
			{
				if (m_WndObject == null)
				{
					CreatedUI();
				}
				else
				{
					Show();
				}
			}
			else
			{
				// A Loading entry means a Load coroutine is already running for this name; that
				// coroutine creates the window only for the module that started it.
				if (IsInLoadList(PrefabName))
				{
					return;
				}

				AddLoadList(PrefabName, LoadSate.LoadSate_Loading);
				CoroutineManager.StartCoroutine(Load());
			}
		}
		
		/// <summary>
		/// 关闭界面
		/// </summary>
		public void Close()
		{
			m_UIShowState = UIShowState.UIState_Close;
			// For the navigation layers this only records the Close state; windows on any other
			// layer are destroyed here.
			if (!IsNavigationUI())
			{
				Close_Navigation();
			}
		}

		/// <summary>
		/// 隐藏界面
		/// </summary>
		public void Hide()
		{
			if(m_WndObject != null)
			{
				m_WndObject.SetActive(false);
			}
			m_UIShowState = UIShowState.UIState_Hide;
			OnHide();
		}

		/// <summary>
		/// 关闭界面
		/// </summary>
		public void Close_Navigation()
		{
			m_UIShowState = UIShowState.UIState_Close;
			// OnClose runs before Destroy, so overrides can still reach the window object.
			OnClose();
			if (m_WndObject != null)
			{
				GameObject.Destroy(m_WndObject);
			}

			m_WndObject = null;
		}

		public bool IsLoaded()
		{
			return HasDone(PrefabName);
		}

		public GameObject Control(string name)
		{
			return Global.Control(name, m_WndObject);
		}

		public GameObject Control(string name, GameObject parent)
		{
			return Global.Control(name, parent);
		}
		public UIShowState ShowState
		{
			get { return m_UIShowState; }
			set { m_UIShowState = value; }
		}

		public GameObject WndObject
		{
			get { return m_WndObject; }
		}

		public List<string> DependObjList
		{
			get { return m_DependObjList; }
		}

		public int UIIndex
		{
			get { return uiIndex; }
			set { uiIndex = value; }
		}

		public int DynamicLabel
		{
			get { return dynamicLabel; }
			set { dynamicLabel = value; }
		}

		void CreatedUI()
		{
			if (m_WndObject == null)
			{
				m_WndObject = (GameObject)GameObject.Instantiate(Resources.Load<GameObject>(PrefabName));
			}
			if (m_WndObject != null)
			{
				m_WndObject.SetActive(true);
			}

			// The parent is set first, so the scale, position and size reset below apply relative
			// to the new parent; a zero sizeDelta matches the parent's size only when the anchors
			// are stretched.
			Singleton<UINavigation>.Instance.SetParent(this, m_WndObject, null);
			m_WndObject.transform.SetAsLastSibling();
			m_WndObject.transform.localScale = Vector3.one;
			m_WndObject.transform.localPosition = Vector3.zero;
			m_WndObject.transform.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
			OnOpen();
			if (CompletedNotify != null)
				CompletedNotify(this);

			// The callback is cleared after it fires, so it fires once per Open and must be
			// assigned again before the next one.
			CompletedNotify = null;

			// If Hide ran while loading, the window is still created and OnOpen and the callback
			// still run, and only then is it deactivated.
			if (m_UIShowState == UIShowState.UIState_Hide)
			{
				m_WndObject.SetActive(false);
			}
		}
		
		void Show()
		{
			m_UIShowState = UIShowState.UIState_Normal;
			if (m_WndObject != null)
			{
				m_WndObject.SetActive(true);
			}
			m_WndObject.transform.SetAsLastSibling();
			OnShow();
			if (CompletedNotify != null)
			{
				CompletedNotify(this);
			}
				
			CompletedNotify = null;
		}

		bool IsNavigationUI()
		{
			// These five layers count as navigation windows; Close leaves their objects alive.
			switch (this.ShowLayer)
			{
				case _UILayer.PnlBlocking:
				case _UILayer.Blocking:
				case _UILayer.Pnl:
				case _UILayer.Dlg:
				case _UILayer.Normal:
					return true;
				default:
					return false;
			}
		}


		static bool HasDone(string name)
		{
			// An empty name is never recorded by AddLoadList, so it never reaches Done.
			if (name == string.Empty || name == null)
				return false;

			if (m_WinLoadList.ContainsKey(name))
			{
				LoadSate state = m_WinLoadList[name];
				if (state == LoadSate.LoadSate_Done)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		static bool IsInLoadList(string name)
		{
			if (m_WinLoadList.ContainsKey(name))
			{
				return true;
			}
			return false;
		}

		static void AddLoadList(string name, LoadSate state)
		{
			if(name == string.Empty || name == null)
				return;
			if (IsInLoadList(name))
			{
				// An existing entry is overwritten in place, which is how Load moves a name from
				// Loading to Done.
				m_WinLoadList[name] = state;
				return;
			}
			m_WinLoadList.Add(name, state);
		}

		public virtual void Update()
		{
		}

		/// <summary>
		/// 控件显示调用.
		/// </summary>
		protected virtual void OnShow()
		{
		}
		/// <summary>
		/// 控件隐藏调用.
		/// </summary>
		protected virtual void OnHide()
		{            
		}
		/// <summary>
		/// 在载入前准备的功能.
		/// </summary>
		protected virtual void OnLoadPretreat() { }
		/// <summary>
		/// 界面加载完成后调用。
		/// </summary>
		protected virtual void OnOpen(){	}
		/// <summary>
		/// 界面关闭调用.
		/// </summary>
		protected virtual void OnClose() {}

		/// <summary>
		/// 加载较为复杂的资源
		/// </summary>
		IEnumerator Load()
		{
			OnLoadPretreat();
			yield return CoroutineManager.StartCoroutine(LoadDepend());
			// The extra yield delays marking Done and creating the window by one frame.
			yield return null;
			// The name is marked Done before CreatedUI, so IsLoaded already returns true inside
			// OnOpen and the completion callback.
			AddLoadList(PrefabName, LoadSate.LoadSate_Done);
			CreatedUI();
		}

		IEnumerator LoadDepend()
		{
			yield break;
		}
	}

}
