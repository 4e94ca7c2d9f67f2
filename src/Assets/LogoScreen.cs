/*
 * Shows a full-screen splash image and loads the MainMenu scene once three seconds of game time
 * have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoScreen : MonoBehaviour {

	float _goTime;
	public Image image;

	void Start () {
		_goTime = 3;
		image.rectTransform.sizeDelta = new Vector2(Screen.width,Screen.height);
	}

	void Update () {
		_goTime -= Time.deltaTime;
		if (_goTime <= 0) {
			Application.LoadLevel ("MainMenu");
		}
	}
}
