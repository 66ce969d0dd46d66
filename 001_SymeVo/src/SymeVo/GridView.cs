/*
 * Keeps a pool of clones of prefabItem under this transform and shows the first count of them,
 * calling Lua to set up new clones and to refresh each shown one. SettingGridView stores the Lua
 * table and callbacks; OnEnable and Apply rebuild, and AddCount extends the list. Creation and
 * refresh run as coroutines that pause to the next frame whenever enough work time has gathered,
 * and refresh of an index waits until creation has reached it through the shared createCnt. Clones
 * are never destroyed here; surplus ones are only deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using PelnoLor;
using UnityEngine;

using LuaInterface;
using System;
using UnityEngine.EventSystems;

namespace SymeVo
{
	public class GridView : MonoBehaviour
	{
		public GameObject prefabItem;
		public string m_strItemLua;
		public int count;

		private LuaFunction m_LuaItemRefresh;
		private LuaFunction m_LuaItemCreate;

		private LuaTable m_SelfLua;

		private List<GameObject> m_ListItemObj = new List<GameObject>();
		


		public void SettingGridView(LuaTable self, string itemLua, LuaFunction refreshFunc = null, LuaFunction createFunc = null)
		{
			m_strItemLua = itemLua;

			// A replaced table or callback is unregistered from LuaRefUpdater before the new one
			// is registered below; passing the same object again keeps it registered.
			if (m_SelfLua != null && m_SelfLua != self)
			{
				LuaRefUpdater.Remove(this, m_SelfLua);
			}
			m_SelfLua = self;

			if (m_LuaItemRefresh != null && m_LuaItemRefresh != refreshFunc)
			{
				LuaRefUpdater.Remove(this, m_LuaItemRefresh);
			}
			m_LuaItemRefresh = refreshFunc;

			if (m_LuaItemCreate != null && m_LuaItemCreate != createFunc)
			{
				LuaRefUpdater.Remove(this, m_LuaItemCreate);
			}
			m_LuaItemCreate = createFunc;

			LuaRefUpdater.AddToObj(m_SelfLua, this);
			LuaRefUpdater.AddToObj(m_LuaItemRefresh, this);
			LuaRefUpdater.AddToObj(m_LuaItemCreate, this);
		}


		private void Start()
		{
			// The template stays hidden; each clone is activated explicitly.
			prefabItem.SetActive(false);
		}

		private void OnDestroy()
		{
			LuaRefUpdater.OnObjDestroy(this);
		}

		bool bStart = false;
		private void OnEnable()
		{
			prefabItem.SetActive(false);
			bStart = true;
			InitGridItem();
		}

		private void OnDisable()
		{
			bStart = false;
		}

		/// <summary>
		/// 初始化gridView内的小item
		/// </summary>
		private void InitGridItem(bool bCoroutine = true)
		{
			// bStart is set only in OnEnable, so calls before the component is enabled do nothing.
			if(!bStart)
			{
				return;
			}

			// Reset so that the refresh pass below waits for this new creation pass.
			createCnt = 0;

			int prefabCount = m_ListItemObj.Count;
			if(prefabCount == 0 && count == 0)
			{
				return;
			}
			
			if (bCoroutine)
			{
				// Stops any earlier creation or refresh pass, including one started by AddCount,
				// before a new one begins.
				this.StopAllCoroutines();
				this.StartCoroutine(CreateCoroutine(0));
			}
			else
			{
				CreateGridItem();
			}
			RefreshAll();
		}

		int createCnt = 0;
		IEnumerator CreateCoroutine(int startIndex)
		{
			long totalTicks = 0;
			for (int i = startIndex; i < count; i++)
			{
				DateTime startTime = DateTime.UtcNow;
				long startTicks = startTime.Ticks;

				if (m_ListItemObj.Count <= i)
				{
					GameObject gObj = Instantiate(prefabItem);
					if (gObj != null)
					{
						gObj.transform.SetParent(this.transform);
						gObj.transform.localScale = Vector3.one;
						gObj.SetActive(true);

						m_ListItemObj.Add(gObj);
						
						if (m_LuaItemCreate != null)
						{
							m_LuaItemCreate.Call(m_SelfLua, i, gObj);
						}
					}
					else
					{
						continue;
					}
				}
				m_ListItemObj[i].SetActive(true);
				// Publishes how far creation has got; RefreshCoroutine may refresh indices up to
				// this value.
				createCnt = i;
				

				totalTicks += (DateTime.UtcNow.Ticks - startTicks);
				// The sum covers only the work done inside this loop; once it reaches
				// LuaItemRefreshGap the loop resumes next frame with the sum reset.
				if(totalTicks >= LuaItemRefreshGap)
				{
					totalTicks = 0;
					yield return 0;
				}
			}


			//	隐藏超出部分
			for (int i = count; i < m_ListItemObj.Count; i++)
			{
				m_ListItemObj[i].SetActive(false);
			}
		}


		void CreateGridItem()
		{
			int prefabCount = m_ListItemObj.Count;
			if (prefabCount == 0 && count == 0)
			{
				return;
			}

			// Same steps as CreateCoroutine but all in one frame, and without updating createCnt.
			for (int i = 0; i < count; i++)
			{
				if (m_ListItemObj.Count <= i)
				{
					GameObject gObj = Instantiate(prefabItem);
					if(gObj != null)
					{
						gObj.transform.SetParent(this.transform);
						gObj.transform.localScale = Vector3.one;
						gObj.SetActive(true);
						
						m_ListItemObj.Add(gObj);
						
						if (m_LuaItemCreate != null)
						{
							m_LuaItemCreate.Call(m_SelfLua, i, gObj);
						}
					}
					else
					{
						continue;
					}
				}
				m_ListItemObj[i].SetActive(true);
			}


			//	隐藏超出部分
			for (int i = count; i < m_ListItemObj.Count; i++)
			{
				m_ListItemObj[i].SetActive(false);
			}
		}

		/// <summary>
		/// Only stores the value; call Apply to rebuild the shown items.
		/// </summary>
		public void SetCount(int cnt)
		{
			count = cnt;
		}

		/// <summary>
		/// lua里面改变GridView属性或显示(objind.count = count)
		/// </summary>
		public void Apply()
		{
			if (!bStart)
			{
				return;
			}

			InitGridItem();
		}

		/// <summary>
		/// 刷新所有GridView的小Item
		/// </summary>
		void RefreshAll(bool bCoroutine = true)
		{
			if(bCoroutine)
			{
				this.StartCoroutine(RefreshCoroutine(0));
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					RefreshItem(i);
				}
			}
		}


		//	单帧最大时间  10ms = 100,000Ticks
		const long LuaItemRefreshGap = 100000;
		IEnumerator RefreshCoroutine(int startIndex)
		{
			long totalTicks = 0;
			for (int i = startIndex; i < count; i++)
			{
				// Waits a frame at a time until creation has activated index i.
				while(i > createCnt)
				{
					yield return 0;
				}

				DateTime startTime = DateTime.UtcNow;
				long startTicks = startTime.Ticks;
				RefreshItem(i);
				totalTicks += (DateTime.UtcNow.Ticks - startTicks);
				if(totalTicks >= LuaItemRefreshGap)
				{
					totalTicks = 0;
					yield return 0;
				}
			}
		}

		void RefreshItem(int index)
		{
			if (m_LuaItemRefresh != null)
			{
				m_LuaItemRefresh.Call(m_SelfLua, index);
			}
		}

		/// <summary>
		/// i must be below the number of built clones, since the list is indexed directly.
		/// </summary>
		public LuaTable GetChild(int i)
		{
			GameObject gameObj = m_ListItemObj[i];
			return LuaAction.GetLuaAction(gameObj);
		}

		public void AddCount(int count)
		{
			this.count += count;
			this.StopAllCoroutines();
			// this.count - count is the old count, so only the new items are built and refreshed:
			// 10 items plus AddCount(5) covers indices 10 to 14. Items of the old count not yet
			// built are covered as well.
			int startIndex = Math.Min(this.count - count, m_ListItemObj.Count);
			this.StartCoroutine(CreateCoroutine(startIndex));
			this.StartCoroutine(RefreshCoroutine(startIndex));
		}
	}
}
