/*
 * Test GUI with one button that calls setTargetBySpeed or setTargetByTime on the UISlider of four
 * scene objects found by name. It passes segment levels 0 to 3, a 0.01 tick and fun as the
 * callback, then writes a label into each object's child Text.
 */
using UnityEngine;

public class SliderTest : MonoBehaviour {
	private LuaInterface.LuaFunction fun;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		// This changes the shared GUI skin on every pass, so every GUI.Button drawn afterwards
		// uses this font size.
		GUI.skin.button.fontSize = 24;
		if(GUI.Button(new Rect(10f, 200, 200, 80), "AddValue"))
		{
			GameObject.Find ("Slider").GetComponent<UISlider> ().setTargetBySpeed (0.8f,0.005f,0,0.01f,fun);
			GameObject.Find ("Slider_01").GetComponent<UISlider> ().setTargetBySpeed (0.8f,0.01f,1,0.01f,fun);
			GameObject.Find ("Slider_02").GetComponent<UISlider> ().setTargetByTime (0.9f,0.3f,2,0.01f,fun);
			GameObject.Find ("Slider_03").GetComponent<UISlider> ().setTargetByTime (0.5f,0.3f,3,0.01f,fun);
			GameObject.Find ("Slider/Text").GetComponent<UnityEngine.UI.Text> ().text = "参考速度 每一帧增长 0.005f";
			GameObject.Find ("Slider_01/Text").GetComponent<UnityEngine.UI.Text> ().text = "参考速度 每一帧增长 0.01f";
			GameObject.Find ("Slider_02/Text").GetComponent<UnityEngine.UI.Text> ().text = "参考速度 每一帧增长 0.02f";
			GameObject.Find ("Slider_03/Text").GetComponent<UnityEngine.UI.Text> ().text = "参考速度 每一帧增长 0.025f";
		}
	}
}
