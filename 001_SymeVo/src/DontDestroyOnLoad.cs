/*
 * Keeps the GameObject it is attached to alive across scene loads, but only when that object is a
 * scene root.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{
    public DontDestroyOnLoad()
    {
    }
	// Use this for initialization
	void Awake () 
	{
        if (transform.parent == null)
        {
            DontDestroyOnLoad(transform.gameObject);
        }
	}
}
