using System;
using System.Collections.Generic;
using SymeVo;
using UnityEngine;

/// <summary>
/// Pool of the instances of one prefab: the prefab is loaded once through the asset depot and kept referenced
/// until ReleaseAll; instances given out are counted in UsedCount until put back.
/// </summary>
public class CacheUnit
{
	string m_resName;
	GameObject m_prefab;
	bool m_loading;
	RefSet m_refSet = new RefSet();
	readonly List<GameObject> m_free = new List<GameObject>();
	readonly List<Action<GameObject>> m_pending = new List<Action<GameObject>>();

	public int UsedCount { get; private set; }

	public int TotalCount
	{
		get { return UsedCount + m_free.Count; }
	}

	public string Resource
	{
		get { return m_resName; }
	}

	public void InitResName(string name)
	{
		m_resName = name;
	}

	public void GetObject(Transform parent, bool worldPos, Action<GameObject> onCompleted)
	{
		WithPrefab(prefab =>
		{
			GameObject go = null;
			while (m_free.Count > 0 && go == null)
			{
				go = m_free[m_free.Count - 1];
				m_free.RemoveAt(m_free.Count - 1);
			}
			if (go != null)
			{
				go.transform.SetParent(parent, worldPos);
			}
			else if (prefab != null)
			{
				go = GameObject.Instantiate(prefab, parent, worldPos);
			}
			if (go != null)
			{
				UsedCount++;
			}
			if (onCompleted != null)
			{
				onCompleted(go);
			}
		});
	}

	public void PutObject(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		UsedCount--;
		m_free.Add(go);
	}

	public void PreLoad(Transform root, Action onLoaded, bool worldPos)
	{
		WithPrefab(prefab =>
		{
			if (prefab != null)
			{
				m_free.Add(GameObject.Instantiate(prefab, root, worldPos));
			}
			if (onLoaded != null)
			{
				onLoaded();
			}
		});
	}

	/// <summary>
	/// Destroys the instances waiting in the pool.
	/// </summary>
	public void Reduce()
	{
		foreach (var go in m_free)
		{
			if (go != null)
			{
				GameObject.Destroy(go);
			}
		}
		m_free.Clear();
	}

	/// <summary>
	/// Destroys the pooled instances and lets the prefab's bundle go; instances still given out are the caller's.
	/// </summary>
	public void ReleaseAll()
	{
		Reduce();
		m_refSet.ReleaseRef();
		m_prefab = null;
		m_loading = false;
		m_pending.Clear();
		UsedCount = 0;
	}

	void WithPrefab(Action<GameObject> action)
	{
		if (m_prefab != null)
		{
			action(m_prefab);
			return;
		}
		m_pending.Add(action);
		if (m_loading)
		{
			return;
		}
		m_loading = true;
		AssetDepot.LoadAssetAsync(m_resName, m_refSet, loader =>
		{
			m_loading = false;
			m_prefab = loader.Asset as GameObject;
			if (m_prefab == null)
			{
				Debugger.LogWarning("CacheUnit load '{0}' failed", m_resName);
			}
			var pending = m_pending.ToArray();
			m_pending.Clear();
			foreach (var a in pending)
			{
				a(m_prefab);
			}
		}, false, AsyncAssetType.Others);
	}
}
