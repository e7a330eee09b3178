using UnityEngine;

public class Level06 : MonoBehaviour
{
	public string mylastfruit;

	bool fruit_blu;
	bool fruit_bla;
	bool fruit_ble;
	
	Movement character;
	
	WriteEMailScript writeemail;
	WritePhoneScript writephone;
	gamescript The_Game;

	// Use this for initialization
	void Start ()
	{
		fruit_blu = false;	//Keine Frucht gegessen
		fruit_bla = false;	//Keine Frucht gegessen
		fruit_ble = false;	//Keine Frucht gegessen
		mylastfruit = string.Empty;
		character = GameObject.Find ("Character").GetComponent<Movement> ();
		writeemail = GameObject.Find ("WriteEMail").GetComponent<WriteEMailScript> ();
		writephone = GameObject.Find ("WritePhone").GetComponent<WritePhoneScript> ();
		The_Game = GameObject.Find ("the_game").GetComponent<gamescript>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		mylastfruit = character.lastfruit;

		//Number soll angezeigt werden oder nicht
		if (mylastfruit == "Bla" && fruit_bla == false) {
			writephone.swapBoolean ();
			fruit_bla = true;
		}
		
		//EMail soll angezeigt werden oder nicht
		if (mylastfruit == "Blu" && fruit_blu == false) {
			writeemail.swapBoolean ();
			fruit_blu = true;
		}
		
		//lade Level 1
		if (mylastfruit == "Ble" && fruit_ble == false) {
			// perform_restart runs before the scene change is requested. fruit_ble stops repeated
			// restarts on later frames while lastfruit is still Ble.
			The_Game.perform_restart ();
			Application.LoadLevel (1);
			fruit_ble = true;
		}

		//Spiel beenden
		if (mylastfruit == "Bli") {
			// Application.Quit has no effect inside the editor. It only ends a built player.
			Application.Quit ();
		}
	}
}
