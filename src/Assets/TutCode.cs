/*
 * Steps through tutorial pages with two buttons. Pages 1 and 2 show the Level01/HD1 and HD2
 * sprites from Resources. Stepping back to 0 loads MainMenu, and stepping forward to 3 loads
 * Mapping.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class TutCode : MonoBehaviour {
			float _Screen;
	Image _HD;
	// Use this for initialization
	void Start () 
	{
	_Screen = 1;
	_HD = GameObject.Find ("Background").GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The sprite is reloaded every frame while a page is showing, not only when the page
		// changes.
		if (_Screen == 0)
		{	Application.LoadLevel ("MainMenu");}
		else if (_Screen == 1) 
		{_HD.sprite = Resources.Load("Level01/HD1", typeof (Sprite)) as Sprite;}
		else if (_Screen == 2) 
		{_HD.sprite = Resources.Load("Level01/HD2", typeof (Sprite)) as Sprite;}
		else if (_Screen == 3) 
			{Application.LoadLevel ("Mapping");}
	}
	public void Ham_HdRight()
	{_Screen ++;}
	public void Ham_HdLeft()
	{_Screen --;}
}
