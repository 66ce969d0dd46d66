using UnityEngine;


public class ReActiveByTime : MonoBehaviour {

	public GameObject mTarget;
	public float time;

	// Use this for initialization
	void Start () {
		// The first toggle comes after time seconds, then one every time seconds.
		InvokeRepeating("ReActive", time, time);
	}

	/// <summary>
	/// Turning the target off and on again re-runs its OnDisable and OnEnable handlers.
	/// </summary>
	void ReActive() {
        mTarget.SetActive(false);
        mTarget.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
