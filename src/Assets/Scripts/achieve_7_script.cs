using UnityEngine;

public class achieve_7_script : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
		transform.position = new Vector3 (0, 0, 0);
		transform.localScale = new Vector3 (0, 0, 0);
		// Zero scale and position make the inset absolute pixels: a 32x32 slot at x 188, 30 px
		// after slot 6.
		guiTexture.pixelInset = new Rect (188, Screen.height - 48, 32, 32);
		
		//farbe setzen 100% durchsichtig
		guiTexture.color = new Color(1f,1f,1f,0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
