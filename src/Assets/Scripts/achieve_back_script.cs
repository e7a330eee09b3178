using UnityEngine;

public class achieve_back_script : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
		transform.position = new Vector3 (0, 0, -20);
		transform.localScale = Vector3.zero;
		// A 256x96 backdrop in the top-left corner, sized to cover icon slots 1 to 8.
		guiTexture.pixelInset = new Rect (0, Screen.height - 96, 256, 96);

		//farbe setzen 100% durchsichtig
		guiTexture.color = new Color(1f,1f,1f,0f);
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Reapplies the layout on each GUI event, so the backdrop follows changes in screen height.
	/// </summary>
	void OnGUI () {
		transform.position = new Vector3 (0, 0, -20);
		transform.localScale = Vector3.zero;
		guiTexture.pixelInset = new Rect (0, Screen.height - 96, 256, 96);
		}
}
