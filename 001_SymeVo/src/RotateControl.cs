/*
 * Spins the object about its Y axis while the left mouse button is held, turning horizontal mouse
 * movement into yaw scaled by rotateSpeed and frame time.
 */
using UnityEngine;

public class RotateControl : MonoBehaviour {
	public bool isRotate = false;
	float fDeltaX = 0;
	float fDeltaY = 0;
	public float rotateSpeed = 1000;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.activeSelf)
		{
			if(Input.GetMouseButtonDown (0)||Input.GetMouseButtonDown (1))
			{
				isRotate = true;
			}
			if(Input.GetMouseButtonUp (0)||Input.GetMouseButtonDown (1))
			{
				isRotate = false;
			}
			if(Input.GetMouseButton (0))
			{
				// Example: Mouse X 0.1, rotateSpeed 1000 and a 0.02 s frame give 2, which is
				// applied as -2 degrees.
				fDeltaY = Input.GetAxis("Mouse X")*rotateSpeed*Time.deltaTime;
				
				if(isRotate)
				{
					transform.Rotate (new Vector3(0,-fDeltaY,0));
				}
			}
		}
	}
}
