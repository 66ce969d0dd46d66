using UnityEngine;

public class TweenAniCurves : MonoBehaviour {

	public float RandOpposite;
	public float speedX;
	public float minX;
	public float maxX;

	public float minSpeedX;


	public float speedY1;
	public float speedY2;
	public float time1;
	public float time2;

	
	public float minY2;
	public float maxY2;

	public float time;
	public float delay;
	public bool loop;
	Transform mTrans;
	float mDelay;
	float mLeftTime;
	float mTrueSpeedY;
	float mTrueSpeedX;

	int mStage = 1;

	float mRandSpeedX;
	float mRandSpeedY1;
	float mRandSpeedY2;
	
	
	bool mIsOpposite;
	float mMinX;

	float mTrueRate;

	Vector3 mInitPos;
	Vector3 mTmpPos;

	[HideInInspector]
	public bool ChangeRate;

	void Awake() 
	{	
		mTrans = transform;
		mInitPos = mTrans.localPosition;
		mTmpPos = new Vector3 (0, 0, 0);

	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		ReStart ();
	}

	public void SetOppositeDir()
	{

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
		mDelay = delay;
		mLeftTime = time;
		mTrans.localPosition = mInitPos;
		mTrueSpeedX = speedX;
		// Each restart picks a new random path: horizontal acceleration, direction, starting
		// vertical speed and later vertical acceleration.
		mRandSpeedX = Random.Range (minX, maxX);
		float rand = Random.Range (0, 1f);

		float realOppositeRate = RandOpposite;
		// With ChangeRate set, the chance of going the opposite way becomes 1 - RandOpposite.
		if (ChangeRate) {
			realOppositeRate = 1f - RandOpposite;
		}

		if (rand < realOppositeRate) {
			mTrueSpeedX = -mTrueSpeedX;
			mRandSpeedX = -mRandSpeedX;
			mMinX = -minSpeedX;
			mIsOpposite = true;
		}
		else 
		{
			mMinX = minSpeedX;
			mIsOpposite = false;
		}
		mStage = 1;
		mTrueSpeedY = Random.Range (speedY1, speedY2);

		float realTime = Random.Range (time1, time2);
		// Vertical speed falls linearly to zero over realTime seconds. For example, a speed of 200
		// with realTime = 0.5 gives -400 per second, reaching zero after 0.5 s.
		mRandSpeedY1 = -mTrueSpeedY / realTime;

		mRandSpeedY2 = Random.Range (minY2, maxY2);

	}
	
	void LateUpdate () {
		if (mDelay > 0) 
		{
			mDelay -= Time.deltaTime;
		} 
		else if(mLeftTime > 0)
		{
			if (mStage == 1) 
			{
				mTrueSpeedY += mRandSpeedY1  * Time.deltaTime;
				if(mTrueSpeedY < 0)
				{
					mTrueSpeedY = 0;
					// Once the upward speed is used up, stage 2 applies mRandSpeedY2 as a steady
					// acceleration for the rest of the run.
					mStage = 2;
				}
			}
			else 
			{
				mTrueSpeedY += mRandSpeedY2  * Time.deltaTime;
			}

			mTrueSpeedX += mRandSpeedX * Time.deltaTime;
			// The clamp keeps horizontal speed at least minSpeedX in the chosen direction. mMinX
			// is negative when moving the opposite way, hence the reversed comparison.
			if (!mIsOpposite) {
				if (mTrueSpeedX < mMinX)
				{
					mTrueSpeedX = mMinX;
				}
			}
			else {
				if(mTrueSpeedX > mMinX)
				{
					mTrueSpeedX = mMinX;
				}
			}
			mTmpPos.Set(mTrans.localPosition.x + mTrueSpeedX * Time.deltaTime, mTrans.localPosition.y + mTrueSpeedY * Time.deltaTime, mTrans.localPosition.z);
			mTrans.localPosition = mTmpPos;
			mLeftTime -= Time.deltaTime;
			if(mLeftTime <= 0 && loop)
			{
				ReStart();
			}
		}
	}
}
