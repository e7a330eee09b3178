using UnityEngine;

public class achieve_text_script : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
		transform.position = new Vector3 (0, 0, 0);
		transform.localScale = Vector3.zero;

		// Anchored 48 px below the top, at x 128. It survives scene loads.
		guiText.pixelOffset = new Vector2 (128,Screen.height - 48); 
		guiText.text = "moved all directions";
		// Alpha 0 hides it. This changes the font's shared material, affecting other text using
		// that font.
		guiText.font.material.color = new Color(1f, 1f, 1f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
