using UnityEngine;

public class create_ghosts_2_level4 : MonoBehaviour {	
	
	public Transform brick;
	public bool swapMe;						//sollen Gespenster erstellt werden
	
	//Koordianten der Gespenster
	float sizey;
	float sizex;
	float offsetx;
	float offsety;
	
	//Arraypositionen
	public int x;
	public int y;
	public int slow;
	
	public int[] y1 = {5 ,6, 4, 5};			//Vertikale Ausdehnung des Gespensts
	
	// Use this for initialization
	void Start () {
		swapMe = false;
		
		sizex = 2.9f;						//BreiteBlintyGespenst
		sizey = 0.7f;						//HöheBlintyGespenst
		offsetx = -5.5f;					//x-Ausdehnung Blinky
		offsety = 1.4f;						//y-Ausdehnung Blinky
		
		x = 0;
		y = 0;
		
		// Replaces the field initializer. The columns hold 4, 5 and 3 ghosts, 12 in total. Entries
		// past index 2 are never read because spawning stops at x == 3.
		y1 = new int[] {4 ,5, 3, 0, 0};
	}
	
	// Update is called once per frame
	void Update () {
		if (swapMe == true) {				//wenn Gespenster erstellt werden sollen
			//Erstellungskontrolle
			slow++;							//erhöhe slow zum auflagern von spawning punkten

			// One ghost every 10 frames, so all 12 take 120 frames.
			if(slow == 10){					//wenn slow10 erreicht ist (10=runde länge)
				// Example: for x=1, y=4 the ghost spawns at (-5.5+2.9, 1.4+2.8) = (-2.6, 4.2).
				Instantiate (brick, new Vector2 ((offsetx+x*sizex), (offsety+y*sizey)), Quaternion.identity);	//erstelle ein Gespenst
				y++;						//erhöhe vertikale ausdehnung
				if(y == y1[x]) {			//wenn die ausdehnung erreicht wird starte neue horizontale reihe
					x++;					//horizontalen erhöhen						
					y = 0;					//vertikale zählen zurücksetzen neue senkrechte reihe
				}
				slow = 0;					//slow zurücksetzen
			}
		}
			// Every y1 entry used must be at least 1. y starts at 1 after the first spawn, so a 0
			// would never be matched.
			if( x == 3 )					//wenn spalten an der passenden position sind, gespenster werden bereits ausgegeben
			{								//unnötigerweise weiterziehen
				swapMe = false;
			}
	}
	
	public void swapBoolean () {			//von Level04 her, wenn Frucht getroffen wird
		swapMe = true;
	}
}
