using UnityEngine;

//ErsterGespenst auf level1
public class create_ghost : MonoBehaviour {	

	public Transform brick;
	//sollen Gespenster erstellt werden
	public bool swapMe;

	float sizey;
	float sizex;
	float offsetx;
	float offsety;

	//Arraypositionen
	public int x;
	public int y;
	public int slow;

	//Vertikale Ausdehnung des Gespensts
	public int[] y1 = {5 ,6, 4, 5};

	// Use this for initialization
	void Start () {
		swapMe = false;

		sizex = 2.9f;	//erster wert 2.9f
		sizey = 0.7f;	//zweiter wert 0.7f
		offsetx = 1.95f;	//erster wert 1.95f
		offsety = 1.1f;

		x = 0;
		y = 0;

		// Replaces the field initializer. The columns hold 4, 3 and 3 ghosts, 10 in total. Entries
		// past index 2 are never read because spawning stops at x == 3.
		y1 = new int[] {4 ,3, 3, 0, 0};
	}
	
	// Update is called once per frame
	void Update () {
		if (swapMe == true) {	//wenn Gespenster erstellt werden sollen
			//Erstellung
			slow++;							//erhöhe slow zum auflagern von spawning punkten

			// One ghost every 10 frames, so all 10 take 100 frames.
			if(slow == 10){					//wenn slow10 erreicht ist (10=runde länge)
				// Example: for x=1, y=2 the ghost spawns at (1.95+2.9, 1.1+1.4) = (4.85, 2.5).
				Instantiate (brick, new Vector2 ((offsetx+x*sizex), (offsety+y*sizey)), Quaternion.identity);	//erstelle ein Gespenst
				y++;						//erhöhe vertikale ausdehnung
				if(y == y1[x]) {			//wenn die ausdehnung erreicht wird starte neue horizontale reihe
					x++;					//horizontalen erhöhen						
					y = 0;					//vertikale zählen zurücksetzen neue senkrechte reihe
				}
				Debug.Log(x);				//x logbücher
				slow = 0;					//slow zurücksetzen
			}
		}
			// Every y1 entry used must be at least 1. y starts at 1 after the first spawn, so a 0
			// would never be matched.
			if( x == 3 )					//wenn spalten an der passenden position sind, gespenster werden bereits ausgegeben
			{						//unnötigerweise weiterziehen
				swapMe = false;
			}
	}

	//von Level1 her, wenn Frucht getroffen wird
	public void swapBoolean () {
		swapMe = true;

	}
}
