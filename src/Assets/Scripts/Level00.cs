using UnityEngine;

/// <summary>
/// Boot scene. count reaches 1 on the first Update, so scene 1 loads straight away.
/// </summary>
public class Level00 : MonoBehaviour
{

	int count;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	  void Update ()
	{
	count++;
	
	//Lade Level 1
	if (count >= 1)
		Application.LoadLevel (1);
		}
}
