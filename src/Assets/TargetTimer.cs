/*
 * Loads the GamePlay scene when the Fire1 button is pressed.
 */
using UnityEngine;

public class TargetTimer : MonoBehaviour {

	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			Application.LoadLevel ("GamePlay");
		}
	}
}
