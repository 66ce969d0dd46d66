/*
 * Queues async tasks in two lists, one for UI tasks and one for everything else, and advances both
 * from Update with the UI list first. Finished tasks are removed, and their list nodes are pooled
 * for ScheduleLoader to reuse.
 */
using System.Collections.Generic;
namespace SymeVo
{
	/// <summary>
	/// 使用单独的逻辑线程时使用的异步加载管理器
	/// </summary>
	public class AsyncTaskManager
	{
		LinkedList<AsyncTask> m_loaders_ui  = new LinkedList<AsyncTask>();
        LinkedList<AsyncTask> m_loaders = new LinkedList<AsyncTask>();
		Stack<LinkedListNode<AsyncTask>> m_nodeCache = new Stack<LinkedListNode<AsyncTask>>();
		LinkedList<AsyncTask> m_curScheduleLoaders;

		LinkedListNode<AsyncTask> m_current;


		public AsyncTaskManager()
		{

		}

		public void Update()
		{
            UpdateLoader(m_loaders_ui);
            UpdateLoader(m_loaders);
        }

        void UpdateLoader(LinkedList<AsyncTask> loaders)
        {
            m_current = loaders.First;
            LinkedListNode<AsyncTask> removeNode = null;
            while (m_current != null)
            {
                // Stops the pass once ResourcesManager reports a timeout, and the remaining tasks
                // wait for the next Update.
                if (ResourcesManager.Instance.TimeOut)
                {
                    break;
                }

                var preNode = m_current.Previous;
                // A Solo task runs only when it is first in its list, and nothing behind it runs
                // in the meantime. Example: with A, a solo S, then B, only A advances. After A is
                // removed S runs alone, and B waits until S is gone.
                if (preNode != null && (preNode.Value.Solo || m_current.Value.Solo))
                {
                    break;
                }

                // A task whose MoveNext returns false is removed. The next node is read before
                // Remove because Remove detaches the node from the list.
                if (!m_current.Value.MoveNext())
                {
                    var taskNode = m_current;
                    m_current = m_current.Next;
                    loaders.Remove(taskNode);
                    removeNode = taskNode;
                    // Clearing Value stops the pooled node from keeping the finished task alive.
                    removeNode.Value = null;
                    //释放节点
                    m_nodeCache.Push(removeNode);
                    continue;
                }
                m_current = m_current.Next;
            }
        }

		public void ScheduleLoader(AsyncTask loader)
		{
            if (loader.AssetType ==  AsyncAssetType.UI)
            {
                m_curScheduleLoaders = m_loaders_ui;
            }
            else
            {
                m_curScheduleLoaders = m_loaders;
            }

            if (m_nodeCache.Count > 0)
			{
                //捡取节点
				var node = m_nodeCache.Pop();
				node.Value = loader;
                m_curScheduleLoaders.AddLast(node); 
			}
			else
			{
                // With no pooled node available, AddLast allocates a new one.
                m_curScheduleLoaders.AddLast(loader);
			}
		}

		internal void CleanCurrentLoaderCallback()
		{
            foreach(var loader in m_loaders_ui)
            {
                // The tasks stay queued and keep running, but without completion callbacks.
                loader.CleanCallback();
            }

            foreach (var loader in m_loaders)
            {
                loader.CleanCallback();
            }
        }

		internal void SetMaxLoadingTimePreFrame(uint millSecond)
		{
			CustomTimer.SharedTimer.SetLimitTime(millSecond);
		}

        public void Clear()
        {
            // Drops all queued tasks without calling Cancel and without pooling their nodes.
            m_loaders_ui.Clear();
            m_loaders.Clear();
        }
	}
}
