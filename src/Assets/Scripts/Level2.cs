using UnityEngine;

public class Level2 : MonoBehaviour
{
public int gotfruits;
public string mylastfruit;

//Sollen Gespenster erscheinen
bool fruit_blu;
bool fruit_bla;

Movement character;
ShowTexts ShowTextObj;
	
// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_bla = false;	//Keine Frucht gegessen
		gotfruits = 0;
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		// ShowTextObj must exist in this scene, or Start throws.
		ShowTextObj = GameObject.Find ("ShowTextObj").GetComponent<ShowTexts> ();
	}
	
// Update is called once per frame
	void Update ()
	{
		//Movementscrript Kontakt aufnehmen
		if (character.lastfruit == "Bla" || (fruit_bla = false)) {

			fruit_bla = true;
			// swapBoolean only sets showText. Repeated calls leave the typing progress unchanged.
			ShowTextObj.swapBoolean();
		}


	}
}
