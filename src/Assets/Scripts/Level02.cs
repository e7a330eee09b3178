using UnityEngine;

public class Level02 : MonoBehaviour
{
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_bla;

	Movement character;
	
	create_ghosts_1_level2 Level02_ghosts1;
	create_ghosts_2_level2 Level02_ghosts2;


	// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_bla = false;	//Keine Frucht gegessen
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		// Find matches the exact object name. A missing object makes Start throw before the later
		// references are set.
		Level02_ghosts1 = GameObject.Find ("level02_ghosts1").GetComponent<create_ghosts_1_level2> ();
		Level02_ghosts2 = GameObject.Find ("level02_ghosts2").GetComponent<create_ghosts_2_level2> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// lastfruit keeps its value until another object is touched. The flags therefore let each
		// swapBoolean run only once per scene load.
		mylastfruit = character.lastfruit;

		//Gespenster sollen erscheinen oder nicht
		if (mylastfruit == "Bla" && fruit_bla == false) {
			Level02_ghosts1.swapBoolean ();
			fruit_bla = true;
		}

		if (mylastfruit == "Blu" && fruit_blu == false) {
			Level02_ghosts2.swapBoolean ();
			fruit_blu = true;
		}

		//lade Level 3
		if (mylastfruit == "Bli") {
			// lastfruit stays "Bli" after the touch, so this check passes on every frame until the
			// load happens.
			Application.LoadLevel (3);
		}
	}
}
