/*
 * Button handler that loads the Target scene.
 */
using UnityEngine;

public class Maping : MonoBehaviour {

	public void Ham_Go_Target () { 
		Application.LoadLevel ("Target");
	}
}
