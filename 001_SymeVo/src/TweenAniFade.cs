using UnityEngine;

public class TweenAniFade : MonoBehaviour {

	Transform mTrans;
	CanvasGroup mCanvasGroup;
	public float Delay1;
	public float Delay2;
	public float T1;
	public bool isDisplay;
	float mDelay;
	float mLeftTime;

	bool mIsDisplay;
	
	void Awake() 
	{	
		mTrans = transform;
		mCanvasGroup = GetComponent<CanvasGroup>();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		ReStart ();
	}
	
	public void ReStart()
	{
        // Without a CanvasGroup the component turns itself off instead of fading.
        if(mCanvasGroup == null)
        {
            enabled = false;
            return;
        }
        // The direction is copied here, so changing isDisplay takes effect only on the next
        // ReStart.
        mIsDisplay = isDisplay;
        // Each restart waits a random time between Delay1 and Delay2.
        mDelay = Random.Range(Delay1, Delay2);
        mLeftTime = mIsDisplay ? 0f : T1;
        if(mCanvasGroup == null)
        {
            return;
        }
		if(mIsDisplay)
		{
            mCanvasGroup.alpha = 0;
		}
		else
		{
			mCanvasGroup.alpha = 1f;
		}
	}
	
	void LateUpdate () {
		if (mDelay > 0) 
		{
			mDelay -= Time.deltaTime;
		} 
		else 
		{
			if(mIsDisplay)
			{
				if(mLeftTime < T1){
					mLeftTime += Time.deltaTime;
					float newAlpha = Mathf.Min(mLeftTime/T1, 1);
                    if (mCanvasGroup == null)
                    {
                        return;
                    }
                    mCanvasGroup.alpha = newAlpha;
				}
			}
			else
			{
				// Fade-out: alpha follows mLeftTime / T1. For example, with T1 = 0.5, alpha is 0.5
				// after 0.25 s and is clamped at 0.
				if(mLeftTime > 0)
				{
					mLeftTime -= Time.deltaTime;
					float newAlpha = Mathf.Max(mLeftTime/T1, 0);
                    if (mCanvasGroup == null)
                    {
                        return;
                    }
                    mCanvasGroup.alpha = newAlpha;
				}
			}
		}
	}
}
