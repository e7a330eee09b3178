/*
 * After swapBoolean is called, spawns a brick every 10 frames, stacking upward in column x until
 * y1[x] bricks, then moving right; it stops after three columns.
 */
using UnityEngine;

public class create_ghosts_3_level4 : MonoBehaviour {
	public Transform brick;
	public bool swapMe;
	private float sizey;
	private float sizex;
	private float offsetx;
	private float offsety;
	public int x;
	public int y;
	public int slow;
	public int[] y1 = new int[] {5,6,4,5};
	// Use this for initialization
	void Start () {
	swapMe = false;
	sizex = 1.75f;
	sizey = 0.7f;
	offsetx = 7.2f;
	offsety = -1.9f;
	x = 0;
	y = 0;
	y1 = new int[] {3,2,3,0,0};
	}
	
	// Update is called once per frame
	void Update () {
	if(swapMe){
	slow++;
	if(slow == 10){
	Instantiate(brick, new Vector2(offsetx+x*sizex,offsety+y*sizey), Quaternion.identity);
	y++;
	// y1 {3,2,3} gives 8 bricks in columns 1.75 apart, the first at (7.2,-1.9) and the next at
	// (7.2,-1.2).
	if(y == y1[x]){
	x++;
	y = 0;
	}
	slow = 0;
	}
	}
	if(x == 3){
	swapMe = false;
	}
	}
	public void swapBoolean(){
	swapMe = true;	
	}
}
