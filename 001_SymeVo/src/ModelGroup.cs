/*
 * Keeps m_Yaw as its own record of the group's turn and writes the rotation from it, so every turn
 * is worked out from that number rather than read back from the transform. SetShowGOByIndex jumps
 * straight to a slot and does not call m_OnMoveFinish. TurnToGOByIndex, MoveToNext, MoveToLast and
 * DragEnd only set a target, and Update eases toward it. m_Models runs in step with mGOArr, one
 * model per slot.
 */
using System;
using System.Collections;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Models on a turntable: mGOArr are the slots (children placed around this object), SetModelGameObject puts a
/// model in one, and turning the group brings a slot to the front, toward cameraTrans (or -z without one). A
/// drag turns it freely and at its end the group settles on the nearest slot; m_OnMoveFinish(index) is called
/// each time a turn settles. With mChain, MoveToNext and MoveToLast wrap around the ends.
/// </summary>
public class ModelGroup : MonoBehaviour
{
    /// <summary>
    /// At 360, a 90° turn settles in a quarter of a second.
    /// </summary>
    const float TurnDegreesPerSecond = 360f;
    /// <summary>
    /// A drag of 100 pixels turns the group 50°.
    /// </summary>
    const float DragDegreesPerPixel = 0.5f;

    public GameObject[] mGOArr = new GameObject[0];
    public Transform cameraTrans;
    public LuaFunction m_OnMoveFinish;
    public bool mChain;

    /// <summary>
    /// Starts empty and gets its size on the first SetModelGameObject, so it can be shorter than
    /// mGOArr; readers check against its own length.
    /// </summary>
    GameObject[] m_Models = new GameObject[0];
    int m_CurIndex;
    float m_Yaw;
    float m_TargetYaw;
    bool m_Turning;

    public void SetCameraTransform(Transform trans)
    {
        cameraTrans = trans;
    }

    public void ClearAllModel()
    {
        for (int i = 0; i < m_Models.Length; i++)
        {
            if (m_Models[i] != null)
            {
                Destroy(m_Models[i]);
                m_Models[i] = null;
            }
        }
    }

    public void SetModelGameObject(GameObject go, int index)
    {
        if (index < 0 || index >= mGOArr.Length)
        {
            return;
        }
        // Array.Resize keeps the models at the indices both sizes share.
        if (m_Models.Length != mGOArr.Length)
        {
            Array.Resize(ref m_Models, mGOArr.Length);
        }
        // A new model destroys the slot's old one; setting the same object again keeps it.
        if (m_Models[index] != null && m_Models[index] != go)
        {
            Destroy(m_Models[index]);
        }
        m_Models[index] = go;
        if (go != null)
        {
            go.transform.SetParent(mGOArr[index].transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// The turn that puts slot index in front.
    /// </summary>
    float YawFor(int index)
    {
        Vector3 slot = mGOArr[index].transform.localPosition;
        // Without a camera the front is -z. For a slot at local (1,0,0), Atan2 gives 90°, so the
        // yaw is 180 - 90 = 90.
        float front = 180f;
        if (cameraTrans != null)
        {
            Vector3 toCamera = cameraTrans.position - transform.position;
            front = Mathf.Atan2(toCamera.x, toCamera.z) * Mathf.Rad2Deg;
        }
        return front - Mathf.Atan2(slot.x, slot.z) * Mathf.Rad2Deg;
    }

    void Turn(float yaw)
    {
        m_Yaw = yaw;
        transform.localRotation = Quaternion.Euler(0f, m_Yaw, 0f);
    }

    public void SetShowGOByIndex(int index)
    {
        if (index < 0 || index >= mGOArr.Length)
        {
            return;
        }
        m_CurIndex = index;
        m_Turning = false;
        Turn(YawFor(index));
    }

    public void TurnToGOByIndex(int index)
    {
        if (index < 0 || index >= mGOArr.Length)
        {
            return;
        }
        m_CurIndex = index;
        // DeltaAngle takes the short way round. From 350° to a slot at 10° the target is 370°, a
        // 20° turn, so m_Yaw can go past 360.
        m_TargetYaw = m_Yaw + Mathf.DeltaAngle(m_Yaw, YawFor(index));
        m_Turning = true;
    }

    public void MoveToNext()
    {
        int next = m_CurIndex + 1;
        if (next >= mGOArr.Length)
        {
            if (!mChain)
            {
                return;
            }
            next = 0;
        }
        TurnToGOByIndex(next);
    }

    public void MoveToLast()
    {
        int last = m_CurIndex - 1;
        if (last < 0)
        {
            if (!mChain)
            {
                return;
            }
            last = mGOArr.Length - 1;
        }
        TurnToGOByIndex(last);
    }

    public void DragBegin()
    {
        m_Turning = false;
    }

    public void Draging(float delta)
    {
        // DragBegin has stopped any turn, so Update does not pull against the drag.
        Turn(m_Yaw + delta * DragDegreesPerPixel);
    }

    public void DragEnd(float delta)
    {
        Draging(delta);
        // With no slots, nearest stays -1, TurnToGOByIndex ignores it, and the group stays where
        // the drag left it.
        int nearest = -1;
        float best = float.MaxValue;
        for (int i = 0; i < mGOArr.Length; i++)
        {
            float d = Mathf.Abs(Mathf.DeltaAngle(m_Yaw, YawFor(i)));
            // Because the test is strict, a tie goes to the lower index.
            if (d < best)
            {
                best = d;
                nearest = i;
            }
        }
        TurnToGOByIndex(nearest);
    }

    public void SetShowModelIndex(int index)
    {
        // Only the index changes; the group does not turn.
        m_CurIndex = index;
    }

    public int GetCurShowModelIndex()
    {
        return m_CurIndex;
    }

    public void HideAllExceptCenter()
    {
        for (int i = 0; i < mGOArr.Length; i++)
        {
            // m_CurIndex is set when a turn starts, so during a turn the slot kept is the one
            // being turned to.
            mGOArr[i].SetActive(i == m_CurIndex);
        }
    }

    /// <summary>
    /// Shows every slot again after delay seconds.
    /// </summary>
    public void ShowModelDisplay(float delay)
    {
        StartCoroutine(ShowAll(delay));
    }

    IEnumerator ShowAll(float delay)
    {
        yield return new WaitForSeconds(delay);
        for (int i = 0; i < mGOArr.Length; i++)
        {
            mGOArr[i].SetActive(true);
        }
    }

    /// <summary>
    /// The model in front plays its "display" state.
    /// </summary>
    public void PlayDisplayAnimation()
    {
        GameObject model = m_CurIndex < m_Models.Length ? m_Models[m_CurIndex] : null;
        Animator animator = model != null ? model.GetComponentInChildren<Animator>() : null;
        if (animator != null)
        {
            animator.Play("display", 0, 0f);
        }
    }

    public ModelEF GetModelEF(int index)
    {
        if (index < 0 || index >= m_Models.Length || m_Models[index] == null)
        {
            return null;
        }
        return m_Models[index].GetComponentInChildren<ModelEF>();
    }

    void Update()
    {
        if (!m_Turning)
        {
            return;
        }
        // MoveTowards lands exactly on the target, so the equality below ends the turn and
        // m_OnMoveFinish is called once.
        Turn(Mathf.MoveTowards(m_Yaw, m_TargetYaw, TurnDegreesPerSecond * Time.deltaTime));
        if (m_Yaw == m_TargetYaw)
        {
            m_Turning = false;
            if (m_OnMoveFinish != null)
            {
                m_OnMoveFinish.Call(m_CurIndex);
            }
        }
    }
}
