using UnityEngine;

public class Level03 : MonoBehaviour
{
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_bla;
	
	Movement character;
	
	WriteLikesScript writelikes;
	WriteHobbiesScript writehobbies;

	// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_bla = false;	//Keine Frucht gegessen
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		writelikes = GameObject.Find ("WriteLikes").GetComponent<WriteLikesScript> ();
		writehobbies = GameObject.Find ("WriteHobbies").GetComponent<WriteHobbiesScript> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// lastfruit stays set across frames. The two flags limit each swapBoolean to one call per
		// scene load.
		mylastfruit = character.lastfruit;

		//Likesseite soll angezeigt werden oder nicht
		if (mylastfruit == "Blu" && fruit_blu == false) {
			// Blu shows the likes text and Bla shows the hobbies text.
			writelikes.swapBoolean ();
			fruit_blu = true;
		}
		
		//Hobbyseite soll angezeigt werden oder nicht
		if (mylastfruit == "Bla" && fruit_bla == false) {
			writehobbies.swapBoolean ();
			fruit_bla = true;
		}
		
		//lade Level 4
		if (mylastfruit == "Bli") {
			// lastfruit stays "Bli" after the touch, so this check repeats on every frame until
			// the load happens.
			Application.LoadLevel (4);
		}
	}
}
