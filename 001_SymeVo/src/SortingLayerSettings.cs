using UnityEngine;

public class SortingLayerSettings : MonoBehaviour {
    public int _order;

	// Use this for initialization
	void Start () {

        // Applied once in Start. Later changes to _order are not reapplied.
        Renderer render = GetComponent<Renderer>();

        if (render)
        {
            render.sortingOrder = _order;
        }
	}

	// Update is called once per frame
	void Update () {
	
	}
}
