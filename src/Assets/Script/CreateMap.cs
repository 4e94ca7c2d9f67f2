using UnityEngine;

/// <summary>
/// This has no behaviour, since Start and Update are empty.
/// </summary>
public class CreateMap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
