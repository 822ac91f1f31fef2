/*
 * Loads the Menu scene whenever something invokes the private Exit method.
 */
using UnityEngine;

public class charAnim : MonoBehaviour {
	private void Exit()
	{
		Application.LoadLevel("Menu");
	}
}
