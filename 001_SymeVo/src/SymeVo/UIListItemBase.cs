/*
 * Base for a list item component that stores its position in the list and an untyped data object,
 * which subclasses read back through ItemData or GetItemData.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SymeVo
{
	public class UIListItemBase : MonoBehaviour
	{
		[HideInInspector]
		private int m_ItemIndex = 0;

		[HideInInspector]
		private object m_ItemData = null;

		public int ItemIndex
		{
			get { return m_ItemIndex; }
			set { m_ItemIndex = value; }
		}

		protected object ItemData
		{
			get { return m_ItemData; }
		}

		public virtual void ClearData()
		{
			m_ItemData = null;
		}

		public virtual void SetData(object data)
		{
			m_ItemData = data;
		}

		public virtual bool ComparedData(object data)
		{
			return true;
		}

		public LayoutElement GetItemElement()
		{
			LayoutElement element = gameObject.GetComponent<LayoutElement>();
			if (element == null)
			{
				return null;
			}

			return element;
		}

		public T GetItemData<T>()
		{
			if (m_ItemData != null)
			{
				// A data object of another type makes this cast throw InvalidCastException; only
				// an unset or cleared item yields default(T).
				return (T)m_ItemData;
			}
			return default(T);
		}
	}
}
