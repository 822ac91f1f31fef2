/*
 * Loads the "Menu" scene by name when Back is called.
 */
using UnityEngine;

public class Credit : MonoBehaviour {
	public void Back(){
		Application.LoadLevel("Menu");
	}

}
