/*
 * Animates a RectTransform's sizeDelta: each enable resets it to the From size, Update
 * interpolates the width over totalTime, and at the end it applies the To size and disables
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

//设置UGUI宽度大小
public class UIAnim_Width : MonoBehaviour {
	
	public float TotalTime;
	
	public int FromX;
	public int ToX;
    public int FromY;
    public int ToY;

    public float totalTime;

	private float mStartTime = 0;

	private RectTransform rtf = null;
	private Vector2 delta = new Vector2(0,0);
	
	public void Start()
	{
		rtf = gameObject.GetComponent<RectTransform>();
		if (rtf == null) { enabled = false; return; }
		
		mStartTime = 0;
	}
	
	public void OnEnable()
	{
		delta.x = FromX;
        delta.y = FromY;
		if(rtf != null)
			rtf.sizeDelta = delta;
	}
	
	public void Update()
	{
		if(rtf == null) return;
		mStartTime += Time.deltaTime;
		if(mStartTime > totalTime)
		{
			delta.x = ToX;
            delta.y = ToY;
			rtf.sizeDelta = delta;
			// Elapsed time is reset on completion, so the next enable plays from the start.
			mStartTime = 0;
			enabled = false;
		}
		else
		{
			delta.x =  Mathf.Lerp(FromX, ToX, mStartTime/totalTime);
			// Height is left as it is during the animation; ToY is applied only on the final
			// frame.
			delta.y = rtf.sizeDelta.y;
			rtf.sizeDelta = delta;
		}
	}
}
