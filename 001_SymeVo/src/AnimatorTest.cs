/*
 * Draws on-screen buttons that drive the Animator on the same GameObject. The first button
 * re-enables the Animator and plays the idle state, three others play named states, and Stop
 * disables the Animator so it freezes.
 */
using UnityEngine;

public class AnimatorTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/*
	 Animation Play
	 */
	void OnGUI()
	{
		if(GUI.Button(new Rect(10f, 300, 200, 80), "Play"))
		{
			// This re-enables the Animator that Stop switched off. The other play buttons leave
			// the enabled flag as it is.
			gameObject.GetComponent<Animator> ().enabled = true;
			gameObject.GetComponent<Animator>().Play ("idle_001");
		}

		if(GUI.Button(new Rect(10f, 400, 200, 80), "Play"))
		{
			gameObject.GetComponent<Animator>().Play ("attack_001");
		}

		if(GUI.Button(new Rect(10f, 500, 200, 80), "die_001"))
		{
			gameObject.GetComponent<Animator>().Play ("die_001");
		}

		if(GUI.Button(new Rect(10f, 600, 200, 80), "Play"))
		{
			gameObject.GetComponent<Animator>().Play ("hurt_001");
		}
		if(GUI.Button(new Rect(210f, 300, 200, 80), "Stop"))
		{
			gameObject.GetComponent<Animator>().enabled = false;
		}
	}
}
