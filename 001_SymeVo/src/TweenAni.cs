using UnityEngine;

public class TweenAni : MonoBehaviour {
	public float x;
	public float y;
	public float time;
	public float delay;
	public bool loop;
	Transform mTrans;
	float mDelay;
	float mLeftTime;
	float speedX;
	float speedY;

	static Vector3 mTmpVec3 = new Vector3 (0, 0, 0);

	Vector3 mInitPos;

	void Awake() 
	{	
		mTrans = transform;
		// Speed is fixed here from x/y over time. For example, x = 100 and time = 2 drifts 50
		// units per second. Changing x, y or time later has no effect.
		speedX = x / time;
		speedY = y / time;
		mInitPos = mTrans.localPosition;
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
		mDelay = delay;
		mLeftTime = time;
		if (mTrans == null) 
		{
			mTrans = transform;
		}
		if (mTrans != null) 
		{
			mTrans.localPosition = mInitPos;
		}

	}
	

	// Update is called once per frame
	void Update () {
		// The frame on which the delay runs out does not move the object yet.
		if (mDelay > 0) 
		{
			mDelay -= Time.deltaTime;
		} 
		else if(mLeftTime > 0)
		{
			mTmpVec3.Set(mTrans.localPosition.x + speedX * Time.deltaTime, mTrans.localPosition.y + speedY * Time.deltaTime, mTrans.localPosition.z);
			mTrans.localPosition = mTmpVec3;
			mLeftTime -= Time.deltaTime;
			if(mLeftTime <= 0 && loop)
			{
				ReStart();
			}
		}
	}
}
