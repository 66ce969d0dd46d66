/*
 * Extends Mask: on Start it works out the mask's rectangle in screen pixels and writes the bounds
 * into the shared materials of every child particle system. Because these are shared materials,
 * all renderers using the same material receive the same bounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMask : Mask {

	public float minX;
	public float minY;
	public float maxX;
	public float maxY;
	// Use this for initialization
	override protected void Start () {
		base.Start();
		GetParams();
	}

	public void GetParams () {
		// This needs a scene object named UIManager that has a Canvas with a world camera.
		Canvas c = GameObject.Find("UIManager").GetComponent<Canvas>();
		int width = Screen.width;
		int height = Screen.height;
		RectTransform rect = c.transform as RectTransform;
		float rectWidth = rect.sizeDelta.x;
		float rectHeight = rect.sizeDelta.y;
		float bililx = 1.0f;
		float billy  = 1.0f;
		// Screen pixels per canvas unit; for example, a 1920-pixel screen over a 960-unit canvas
		// gives 2.
		bililx = width*1.0f / rectWidth;
		billy  = height*1.0f / rectHeight;
		Vector3 position = c.worldCamera.WorldToScreenPoint(this.transform.position);
		Vector2 pos;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle (c.transform as RectTransform, position, c.worldCamera,out pos)) {
			ParticleSystem[] p = transform.GetComponentsInChildren<ParticleSystem>();
			RectTransform mask = transform as RectTransform;
			// pos is relative to the canvas centre, so adding half the canvas size moves the
			// origin to the lower-left corner; for example, (rect.x -50 + 480 + pos.x 100) * 2 =
			// 1060.
			minX = (mask.rect.x + (float)(rectWidth) / 2f + pos.x) * bililx;
			minY = (mask.rect.y + (float)(rectHeight) / 2f + pos.y) * billy;
			maxX = minX + mask.rect.width * bililx;
			maxY = minY + mask.rect.height * billy;
			foreach (ParticleSystem part in p)
			{
				part.GetComponent<Renderer>().sharedMaterial.SetFloat("_MinX",minX);
				part.GetComponent<Renderer>().sharedMaterial.SetFloat("_MinY",minY);
				part.GetComponent<Renderer>().sharedMaterial.SetFloat("_MaxX",maxX);
				part.GetComponent<Renderer>().sharedMaterial.SetFloat("_MaxY",maxY);
			}
		}
		
	}

}
