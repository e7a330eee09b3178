using UnityEngine;

public class Level04 : MonoBehaviour
{
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_bla;
	bool fruit_ble;
	
	Movement character;

	create_ghosts_1_level4 level04_ghosts1;
	create_ghosts_2_level4 level04_ghosts2;
	create_ghosts_3_level4 level04_ghosts3;


	// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_bla = false;	//Keine Frucht gegessen
		fruit_ble = false;	//Keine Frucht gegessen
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		level04_ghosts1 = GameObject.Find ("Level04_ghosts1").GetComponent<create_ghosts_1_level4> ();
		level04_ghosts2 = GameObject.Find ("Level04_ghosts2").GetComponent<create_ghosts_2_level4> ();
		level04_ghosts3 = GameObject.Find ("Level04_ghosts3").GetComponent<create_ghosts_3_level4> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Mapping is Bla to ghosts3, Blu to ghosts2 and Ble to ghosts1. Each flag stops repeated
		// frames with the same lastfruit from calling again.
		mylastfruit = character.lastfruit;

		//Gespenster sollen erscheinen oder nicht
		if (mylastfruit == "Bla" && fruit_bla == false) {
			level04_ghosts3.swapBoolean ();
			fruit_bla = true;
		}
		
		if (mylastfruit == "Blu" && fruit_blu == false) {
			level04_ghosts2.swapBoolean ();
			fruit_blu = true;
		}

		if (mylastfruit == "Ble" && fruit_ble == false) {
			level04_ghosts1.swapBoolean ();
			fruit_ble = true;
		}
		
		//lade Level 5
		if (mylastfruit == "Bli") {
			// lastfruit stays "Bli", so the load is requested on every frame until it happens.
			Application.LoadLevel (5);
		}
	}
}
