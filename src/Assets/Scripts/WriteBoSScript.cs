/*
 * Types a fixed text into the TextMesh one character every third frame after swapBoolean, showing
 * '#' as a line break and a block as cursor.
 */
using UnityEngine;

public class WriteBoSScript : MonoBehaviour {

bool showText;
bool done;
int count;
int textspeed = 3;
string text;
string showntext;
int pos;

void Start () {
		pos = 0;
		count = 0;
		textspeed = 3;
		showntext = string.Empty;

		text ="· @MDH Munich" + "#" + "· 2005-2008" + "#" + "· design, graphics, code" ;
	}

	void Update () {
	if (showText && !done && count >= textspeed) {		
			if (text[pos] != '#')
				showntext = showntext + text[pos];
			else
				showntext += "\n";
		
			GetComponent<TextMesh>().text =  showntext + '■';

			pos++;
		
			// At the end the cursor is dropped and done stops further output.
			if (pos >= text.Length) {
				done = true;
				showntext += "\u0008";

				GetComponent<TextMesh>().text =  showntext;
			}
			count = 0;
		}
		count++;
	}


public void swapBoolean () {
	showText = true;
	}
}
