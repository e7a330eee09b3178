using UnityEngine;

/// <summary>
/// Types text one character at a time after swapBoolean. '0' in text is printed as a line break.
/// </summary>
public class WriteLikesScript : MonoBehaviour {
bool showText;						//Ob bonuscontrol den Text angezeigt haben möchte
bool done;							//Testausgabe beendet
int count;							//zum zeitverzögern
int textspeed = 3;					//Geschwindigkeit des Textes
string text;						//Ausgabetext
string showntext;					//Bisher ausgegebener Text
int pos;							//position im Text



// Use this for initialization
	void Start () {
	//all vars
		pos = 0;
		count = 0;
		textspeed = 3;
		showntext = string.Empty;
		// Every literal '0' becomes a newline, so this text cannot contain the digit zero.
		text ="· good food0· fishing0· cooking0· hanging out with friends0· enjoying movies and sports";
}


	void Update () {
		// Wenn bonusfrucht-control mir sagt, zeig Text und noch nicht fertig und auf der Zeitablaufposition ist
	if (showText && !done && count >= textspeed) {		
			//Hänge Buchstabe an bisherigen Text an. Ab Buchstabe für Buchstabe
			if (text[pos] != '0')
				showntext = showntext + text[pos];
			else
				// Wenn urprünglicher Text ein .. (zeilenumbruch hat) Hänge zeilenumbruch an showntext
				showntext += "\n";
			
			GetComponent<TextMesh>().text =  showntext + '■';

			//Position erhöhen
			pos++;
			//Wenn der Text erreicht ist,
			//Text plus "als markierungssymbol" ausgeben
			if (pos >= text.Length) {
				//done auf true
				done = true;
				// Drops the ■ cursor and appends a backspace character. done stops further
				// updates.
				showntext += "\u0008";

				GetComponent<TextMesh>().text =  showntext;
			}
			//count auf null
			count = 0;
		}
		// font.material belongs to the font asset, so this opaque white applies to all text drawn
		// with the same font. It is reapplied every frame.
		GetComponent<TextMesh>().font.material.color = new Color(1f, 1f, 1f, 1f);
		// Rises while idle, so typing starts on the frame after swapBoolean.
		count++;
	}

	public void swapBoolean () {
		//bonusfruchtcontrol zu zeit der bestimmung
		showText = true;
	}
}
