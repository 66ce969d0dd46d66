using System.Collections.Generic;

/// <summary>
/// Reuses lists for short-lived work; callers clear a list before they release it.
/// </summary>
public static class ListPool<T>
{
	static readonly Stack<List<T>> s_pool = new Stack<List<T>>();

	public static List<T> Get()
	{
		return s_pool.Count > 0 ? s_pool.Pop() : new List<T>();
	}

	public static void Release(List<T> list)
	{
		s_pool.Push(list);
	}
}
