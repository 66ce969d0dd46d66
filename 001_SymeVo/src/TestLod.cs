/*
 * Draws three large IMGUI buttons that set every EffectLod in the loaded scenes to high, medium or
 * low detail by activating or deactivating its GameObject.
 */
using UnityEngine;

public class TestLod : MonoBehaviour
{
	GUIStyle mGUIStyle;
	
	// Use this for initialization
	void Start ()
    {
		
	}

    public void Awake()
    {
    }
	void OnGUI()
	{
		// Fetches the skin's Button style on each GUI pass and sets its font size to 80.
		mGUIStyle = GUI.skin.GetStyle("Button");
		mGUIStyle.fontSize = 80;
		if (GUILayout.Button("LOD 高", mGUIStyle, GUILayout.Height(200), GUILayout.Width(300)))
		{
			RefreshEffectLod(2);			
		}

		GUILayout.Space(30);
		if (GUILayout.Button("LOD 中", mGUIStyle, GUILayout.Height(200), GUILayout.Width(300)))
		{
			RefreshEffectLod(1);
		}

		GUILayout.Space(30);
		if (GUILayout.Button("LOD 低", mGUIStyle, GUILayout.Height(200), GUILayout.Width(300)))
		{
			RefreshEffectLod(0);
		}
	}

	public void RefreshEffectLod(int level)
	{
		GameObject[] goList = FindObjectsOfType<GameObject>();
		foreach (GameObject rootGO in goList)
		{
			if(rootGO.transform.parent == null)
			{
				// The search starts at active root objects and includes inactive children, so
				// effects under an active root that an earlier click hid can be shown again; level
				// 2 shows all, 1 hides those flagged mHightEffect, and 0 hides every one.
				EffectLod[] all = rootGO.GetComponentsInChildren<EffectLod>(true);
				foreach (EffectLod go in all)
				{
					bool isShow = true;
					if(level == 0 )//炫光低
					{						
						isShow = false;
					} else if(level == 1 && go.mHightEffect)//炫光中
					{		
						isShow = false;
					}

					go.gameObject.SetActive(isShow);
				}
			}
		}

	}
}
