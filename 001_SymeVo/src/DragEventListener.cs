/*
 * Turns UI drag events into horizontal movement amounts for three callbacks. Each amount is the
 * previous pointer x minus the current x, so a leftward drag is positive. When a prefab with a
 * ModelGroup is supplied, the prefab is instantiated, the callbacks are pointed at that
 * ModelGroup's DragBegin, Draging and DragEnd, and the instance is deactivated.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragEventListener : UIBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector2 mLastPos;

	public Action mDragBeginCallBack;
    public Action<float> mDragCallBack;
    public Action<float> mDragEndCallBack;

    public GameObject mModelGroupPrefab;
    private ModelGroup mModelGroupObj;

    protected override void Awake()
    {
        // With no prefab assigned, the callbacks keep whatever was assigned to them from outside.
        SetModelGroupPrefab(mModelGroupPrefab);
    }

    public void SetModelGroupPrefab(GameObject prefab)
    {
        if (prefab == null)
        {
            return;
        }

        GameObject p = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (p)
        {
            mModelGroupObj = p.GetComponent<ModelGroup>();
            // Callbacks are replaced only when the instance has a ModelGroup; otherwise earlier
            // assignments stay.
            if (mModelGroupObj)
            {
                mDragBeginCallBack = mModelGroupObj.DragBegin;
                mDragCallBack = mModelGroupObj.Draging;
                mDragEndCallBack = mModelGroupObj.DragEnd;
            }
            // The new instance is left inactive. The callbacks are still plain delegates to its
            // component.
            p.SetActive(false);
        }
    }

    public ModelGroup GetModelGroup()
    {
        return mModelGroupObj;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
		if (mDragBeginCallBack != null)
		{
			mDragBeginCallBack();
		}
        // Recorded after the begin callback, so the first OnDrag delta is measured from where the
        // drag started.
        mLastPos = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Example: last x 300, current x 280 gives 20. Moving right from 280 to 310 gives -30.
        float dragScaleX = mLastPos.x - eventData.position.x;

        if (mDragCallBack != null)
        {
            mDragCallBack(dragScaleX);
        }

        mLastPos = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float dragScaleX = mLastPos.x - eventData.position.x;

        if (mDragEndCallBack != null)
        {
            mDragEndCallBack(dragScaleX);
        }

        mLastPos = eventData.position;
    }
}
