/*
 * Button handler that opens the Mapping scene.
 */
using UnityEngine;

public class SelecMob : MonoBehaviour {

	public void Ham_CallLevelMod () {
		Application.LoadLevel ("Mapping");
	}
}
