/*
 * Blinks a centered ready texture by counting frames, then hides it for good.
 */
using UnityEngine;

public class ready_script : MonoBehaviour {
	int count;
	bool stopme;
	// Use this for initialization
	
	void Start () {
		transform.position = new Vector3(0f,0f,0f);
		// Zero scale lets pixelInset alone size the texture: a 256 by 64 rect with x at
		// width/2-128, centered horizontally.
		transform.localScale = new Vector3(0f,0f,0f);
		guiTexture.pixelInset = new Rect(Screen.width/2-128, Screen.height/2-196, 512/2, 128/2);
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha toggles every 20 frames from 20 to 160, stays opaque until 219, then hides once at
		// 220.
		count++;
	if (count >= 20 && count < 40){
	guiTexture.color = new Color(1f, 1f, 1f, 0f);
	}
	if (count >= 40 && count < 60){
	guiTexture.color = new Color(1f, 1f, 1f, 1f);
	}
	if (count >= 60 && count < 80){
	guiTexture.color = new Color(1f, 1f, 1f, 0f);
	}
	if (count >= 80 && count < 100){
	guiTexture.color = new Color(1f, 1f, 1f, 1f);
	}
	if (count >= 100 && count < 120){
	guiTexture.color = new Color(1f, 1f, 1f, 0f);
	}
	if (count >= 120 && count < 140){
	guiTexture.color = new Color(1f, 1f, 1f, 1f);
	}
	if (count >= 140 && count < 160){
	guiTexture.color = new Color(1f, 1f, 1f, 0f);
	}
	if (count >= 160 && count < 220){
	guiTexture.color = new Color(1f, 1f, 1f, 1f);
	}
	if (count >= 220 && !stopme){
	guiTexture.color = new Color(1f, 1f, 1f, 0f);
	stopme = true;
	}
	}
}
