/*
 * On Awake, passes this object's Text component and m_key to GlobalLua's SetTextForLocalize
 * function when both exist.
 */
using PelnoLor;
using UnityEngine;
using LuaInterface;
using UnityEngine.UI;

public class Localize : MonoBehaviour {

	[SerializeField]
	public int m_key= 0;
	
	//脚本将在实例化后启动
	public void Awake()
	{
		//调取函数 改变 文本内容
		if ( GlobalLua.Instance != null && GlobalLua.Instance.SetTextForLocalize != null )
		{
            Text objText = base.gameObject.GetComponent<Text>();
			GlobalLua.Instance.SetTextForLocalize.Call(objText, m_key);
		}

	}
	
	
	
}
