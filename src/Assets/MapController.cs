/*
 * Left and right buttons move Step by 20, clamped so it only takes 0 or 20. Each frame, if this
 * object's Button is named "Level11" to "Level110", its guiText label is set to the matching
 * number.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapController : MonoBehaviour {

	public float fontsize ;
	float Step;
	 Button _Button;

	void Start () {
		Step = 0;
	}

	void Update () {
		for(int i = 1; i <= 10 ; i++)
		 {
			_Button =  this.gameObject.GetComponent<Button>()  ;
			if(_Button.name ==  "Level1" + i.ToString())
			{
				_Button.guiText.text = i.ToString();
			}
		 }

	}

	public void ButtonRight () {
		Step += 20;
		if (Step >= 20) {
			Step = 20;
		}
		
	} 
	public void ButtonLeft () {
		Step -= 20;
		if (Step <= 0) {
			Step = 0;
		} 
		
	}
}
