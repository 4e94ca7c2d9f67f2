using UnityEngine;

public class GamePlayButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Both handlers are empty, so buttons bound to them do nothing.
	/// </summary>
	public void Ham_Pause(){
	}
	public void Ham_RePause(){
	}
}
