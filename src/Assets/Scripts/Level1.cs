using UnityEngine;

public class Level1 : MonoBehaviour
{
	public int gotfruits;
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_bla;

	Movement character;
	create_ghost makeGhosts;
	create_ghosts2 makeGhosts2;

	// Use this for initialization
	void Start ()
	{
	fruit_blu = false;	//Keine Frucht gegessen
	fruit_bla = false;	//Keine Frucht gegessen
	gotfruits = 0;
	mylastfruit = string.Empty;
	character = GameObject.Find ("Character").GetComponent<Movement> ();
	makeGhosts = GameObject.Find ("makeGhosts").GetComponent<create_ghost> ();
	makeGhosts2 = GameObject.Find ("makeGhosts2").GetComponent<create_ghosts2> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Wenn alle bonusfrüchte gegessen sind
		gotfruits = character.fruitseaten;
		// fruitseaten counts Bla, Blu and Ble touches from Movement. Bli and Blo are not counted.
		// When it reaches 3, scene 1 is loaded.
		if (gotfruits == 3) {
			Application.LoadLevel (1);
		}
		
		mylastfruit = character.lastfruit;
		
		//Gespenster sollen erscheinen oder nicht
		if (mylastfruit == "Blu" && fruit_blu == false) {
			// Blu starts makeGhosts and Bla starts makeGhosts2. Each flag limits its spawner to
			// one start.
			makeGhosts.swapBoolean ();
			fruit_blu = true;
		}
		
		if (mylastfruit == "Bla" && fruit_bla == false) {
			makeGhosts2.swapBoolean ();
			fruit_bla = true;
				}
	}
}
