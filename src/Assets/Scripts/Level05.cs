using UnityEngine;

public class Level05 : MonoBehaviour
{
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_ble;
	
	Movement character;
	
	WriteGDScript writegd;
	WriteBoSScript writebos;

	// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_ble = false;	//Keine Frucht gegessen
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		writegd = GameObject.Find ("WriteGD").GetComponent<WriteGDScript> ();
		writebos = GameObject.Find ("WriteBoS").GetComponent<WriteBoSScript> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// This scene reacts only to Blu and Ble. Bla has no handler here.
		mylastfruit = character.lastfruit;

		//GDseite soll angezeigt werden oder nicht
		if (mylastfruit == "Blu" && fruit_blu == false) {
			writegd.swapBoolean ();
			fruit_blu = true;
		}
		
		//BoSseite soll angezeigt werden oder nicht
		if (mylastfruit == "Ble" && fruit_ble == false) {
			writebos.swapBoolean ();
			fruit_ble = true;
		}
		
		//lade Level 6
		if (mylastfruit == "Bli") {
			// lastfruit stays "Bli", so the load is requested on every frame until it happens.
			Application.LoadLevel (6);
		}
	}
}
