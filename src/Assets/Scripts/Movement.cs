/*
 * Moves the character from arrow or WASD keys through its Rigidbody2D, sets the Animator's "Dir"
 * value, and reports events to the gamescript on "the_game". Collisions are sorted by the other
 * object's name: Bla, Blu and Ble set lastfruit and raise fruitseaten, Bli sets lastfruit only,
 * and Blo counts a dot. Level scripts poll these two fields every frame.
 */
using UnityEngine;

public class Movement : MonoBehaviour {
public float steer;					//lenkwert
public float acc;					//beschleunigungswert
private Animator anim;				//animierung

public int fruitseaten;				//Anzahl der gegessenen Früchte

public AudioClip eatfruit;
public AudioClip wakawaka;

gamescript The_Game;

public float speed = 10f;			//umzusetzende movespeed
public float moveSpeed = 5f;		//bewegungsgeschwindigkeit
public float turnSpeed = 2000f;		//drehgeschwindigkeit
public string lastfruit = string.Empty;	//welche frucht das zuletzt gegessene war

bool hoch = false;
bool runter = false;
bool rechts = false;
bool links = false;


void Start() {
	// Overrides the field initializers, so at run time moveSpeed is 2.25 and turnSpeed is 200.
	moveSpeed = 2.25f;
	turnSpeed = 200f;
	anim = GetComponent<Animator>();
	fruitseaten = 0;
	lastfruit = string.Empty;
	The_Game = GameObject.Find ("the_game").GetComponent<gamescript> ();
}

/// <summary>
/// The else-if chain applies one axis per physics step in the order up, down, left, right, so
/// holding Up and Left together moves up only.
/// </summary>
void FixedUpdate() {
	//wenn hochgeklickt wird
	if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)) {
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, moveSpeed);
		anim.SetInteger("Dir", 0);
		hoch = true;
	}
	//wenn runtergeklickt wird
	else if(Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)) {
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, -moveSpeed);
		anim.SetInteger("Dir", 2);

		runter = true;
	}
	//wenn linksgeklickt wird
	else if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) {
		GetComponent<Rigidbody2D>().velocity = new Vector2(-moveSpeed, 0);
		anim.SetInteger("Dir", 3);

		links = true;
	}
	//wenn rechtsgeklickt wird
	else if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) {
		GetComponent<Rigidbody2D>().velocity = new Vector2(moveSpeed, 0);
		anim.SetInteger("Dir", 1);

		rechts = true;
	}
	//wennnichts geklickt wird
	else {
		anim.SetInteger("Dir", 5);
	}

	// The four flags are never cleared here, so once every direction has been pressed,
	// directions() is called on each later physics step.
	if (hoch == true && runter == true && links == true && rechts == true)
			The_Game.directions ();
}


//Frucht getroffen
void OnCollisionEnter2D(Collision2D col) {
	//wenn bonusfrucht berührt wird
	if (col.gameObject.name=="Bla" || col.gameObject.name =="Blu" || col.gameObject.name =="Ble") {
		// lastfruit keeps this name until the next such collision.
		lastfruit = col.gameObject.name;
		Destroy(col.gameObject);
		fruitseaten = fruitseaten + 1;

		The_Game.fruitcounter ();

		audio.Stop ();
		audio.clip = eatfruit;
		audio.Play ();
	}

	//wenn exit berührt wird
	if (col.gameObject.name == "Bli") {
		lastfruit = col.gameObject.name;
		Destroy(col.gameObject);
	}

	//wenn punktefrucht berührt wird
	if (col.gameObject.name == "Blo") {
		Destroy (col.gameObject);
		audio.clip = wakawaka;
		if (!audio.isPlaying)
				audio.Play ();
		The_Game.pacdotcounter ();
	}


}

//Levelinit
void OnLevelWasLoaded(int level) {

}



}
