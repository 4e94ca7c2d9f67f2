/*
 * Swims horizontally at _Speed, flipping direction on touching the "Left" or "Right" walls; false
 * moves toward +x and true toward -x, mirrored into the animator's "_Right" flag.
 */
using UnityEngine;

public class FishMove : MonoBehaviour {
	public float _Speed;
	bool _MoveRight;
	public  Animator _ani;
	
	// Update is called once per frame
	void Update () {
		if (_MoveRight == false) {
						transform.position = transform.position - Vector3.left * _Speed * Time.deltaTime;
		} else {
					transform.position = transform.position - Vector3.right * _Speed * Time.deltaTime;
		}
			
		_ani.SetBool ("_Right", _MoveRight);

	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Right" || other.gameObject.name == "Left") {
			_MoveRight = !_MoveRight;
				}
	}
}
