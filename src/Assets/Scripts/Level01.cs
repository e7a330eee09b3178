using UnityEngine;

public class Level01 : MonoBehaviour
{
	public string mylastfruit;

	Movement character;

	// Use this for initialization
	void Start ()
	{
	mylastfruit = string.Empty;
	character = GameObject.Find ("Character").GetComponent<Movement> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	// Read every frame. Touching Bli makes lastfruit "Bli", which loads scene 2.
	mylastfruit = character.lastfruit;

	//lade Level 2
	if (mylastfruit == "Bli") {
			    Application.LoadLevel (2);
		}
	}
}
