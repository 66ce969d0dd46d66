using UnityEngine;

public class TweenAniScale : MonoBehaviour {
	public float T;
	
	public float T1;
	public float T2;
	public float TKeep;

    public float Ssize1;
    public float Ssize2;
	
	Transform mTrans;
	float mDelay;
	float mLeftTime;
	float speedX;
	float speedY;

	float mTime0;
    float mTime1;
    float mTime2;
    float mTime3;

    float mInitScale;

	void Awake() 
	{	
		mTrans = transform;
        // Scale stays uniform and is based on the starting x scale only.
        mInitScale = mTrans.localScale.x;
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
        if(mTrans == null)
        {
            mTrans = transform;
        }
        if (mTrans == null)
        {
            return;
        }
		mTime0 = 0;
		mTime1 = 0;
		mTime2 = 0;
        mTime3 = 0;

		mTrans.localScale = mInitScale * Vector3.one;

	}
	
	void LateUpdate () {
        // The phases are wait T, grow to Ssize1 over T1, hold TKeep, then go to Ssize2 over T2.
        // Each branch returns, so only one phase advances per frame.
        if(mTime0 < T)
        {
            mTime0 += Time.deltaTime;
            return;
        }
        // 先变大
        if(mTime1 < T1)
        {
            mTime1 += Time.deltaTime;
            // The rate is clamped so the final frame lands on Ssize1. For example, starting at 1
            // with Ssize1 = 1.5 and T1 = 0.2 gives 1.25 at 0.1 s.
            float rate = Mathf.Min(1, mTime1 / T1);
            float timeScale = mInitScale + (Ssize1 - mInitScale) * rate;
            mTrans.localScale = timeScale * Vector3.one;
            return;
        }
        if(mTime2 < TKeep)
        {
            mTime2 += Time.deltaTime;
            return;
        }
        if(mTime3 < T2)
        {
            mTime3 += Time.deltaTime;
            float rate2 = Mathf.Min(1, mTime3 / T2);
            float timeScale2 = Ssize1 + (Ssize2 - Ssize1) * rate2;
            mTrans.localScale = timeScale2 * Vector3.one;
            return;
        }
	}
}
