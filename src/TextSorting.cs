/*
 * Copies the inspector-set sorting layer and order onto this object's renderer on Start.
 */
using UnityEngine;

public class TextSorting : MonoBehaviour {

	public int numberLayer;

	public string NameLayer = "Default";
	// Use this for initialization
	void Start () {
		renderer.sortingLayerName = NameLayer;
		renderer.sortingOrder = numberLayer;
	}
}
