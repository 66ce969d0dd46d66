using UnityEngine;

public class TweenAniParabola : MonoBehaviour {
	
	public float time;
	public float height;

	public float mSpeedY;

	public Vector3 mSrcPos;
	public Vector3 mTargetPos;
	
	Transform mTrans;
	
	float mLeftTime;

	float mPassTime;

	float acceleration;

	void Awake() 
	{	
		mTrans = transform;

	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		ReStart ();
	}

	/// <summary>
	/// Only stores the parameters. ReStart, or re-enabling the component, replays the arc.
	/// </summary>
	public void InitParam(Vector3 srcPos, Vector3 targetPos, float totalTime, float speedY)
	{
		mSrcPos = srcPos;
		mTargetPos = targetPos;
		time = totalTime;
		mSpeedY = speedY;

	}
	
	public void ReStart()
	{

		mPassTime = 0;

	}
	
	// Update is called once per frame
	void Update () {
		if(mPassTime < time)
		{
			mPassTime += Time.deltaTime;
			// The clamp makes the last frame land exactly on the target.
			if(mPassTime > time)
			{
			 	mPassTime = time;
			}

			// Height is zero at both ends and peaks at the midpoint with speedY * time / 4. For
			// example, time = 1 and speedY = 8 give 2 at 0.5 s. The offset is added to the
			// target's y.
			float newY = mPassTime * mSpeedY * (1 - mPassTime / time);

			float newX = Mathf.Lerp(mSrcPos.x, mTargetPos.x, mPassTime / time);

			float newZ = Mathf.Lerp(mSrcPos.z, mTargetPos.z, mPassTime / time);

			mTrans.localPosition = new Vector3(newX, mTargetPos.y + newY, newZ);
		}
		else
		{
			// Finished arcs disable themselves. Enabling the component again restarts the arc
			// through OnEnable.
			enabled = false;
		}   
		
	}

}
