/*
 * Counts pac-dots, fruits, restarts and direction input that other scripts report through its
 * public methods, and each frame checks eight one-time unlock conditions. When a condition is
 * newly met, it sets the banner text and achieve_count, and Update then runs a staged sequence
 * through shared flags. First fadein raises the box and every already unlocked icon, then
 * show_text makes the text opaque, then show_achievement blinks the new icon for 100 frames, and
 * finally fadeout lowers them again. Both fades read the shared countdown timeLeft. The object
 * survives scene loads, so counters, elapsed time and unlock flags carry across levels.
 */
using UnityEngine;

public class gamescript : MonoBehaviour {
/// <summary>
/// Countdown shared by fadein and fadeout. It is reset to fadeDuration when a stage starts and
/// decremented every frame, even when idle, so it can go far negative.
/// </summary>
private float timeLeft;
	private float fadeDuration = 0.5f;
	private string achieve_text = string.Empty;
	/// <summary>
	/// Replaced in Start; only the array set there is ever read.
	/// </summary>
	private string[] achieve_texts = new string[] {"15 fruits eaten","2","3","4","5","6","7","8"};
	/// <summary>
	/// Set on the first show_achievement frame for the matching icon. From then on both fades
	/// include that icon, so the box shows all unlocked icons.
	/// </summary>
	private bool pacdots1;
	private bool pacdots2;
	private bool pacdots3;
	private bool allfruits;
	private bool lastlevel;
	private bool performrestart;
	/// <summary>
	/// Set by show_achievement once icon 4 is shown. setmoveddirection, which directions() sets,
	/// only triggers the unlock.
	/// </summary>
	private bool moveddirection;
	private bool setmoveddirection;
	private bool restartme;
	private bool fiveminutes;
	private bool ach1;
	private bool ach2;
	private bool ach3;
	private bool ach4;
	private bool ach5;
	private bool ach6;
	private bool ach7;
	private bool ach8;
	/// <summary>
	/// Seconds since Start, summed over every level because the object persists; 300 is five
	/// minutes.
	/// </summary>
	private float overalltime;
	/// <summary>
	/// Icon number 1 to 8 chosen by the latest unlock; show_achievement reads it to pick the icon
	/// to blink.
	/// </summary>
	private int achieve_count;
	/// <summary>
	/// Stage flags that Update checks in the order fadein, show_text, show_achievement, fadeout.
	/// </summary>
	private bool fade_in;
	private bool fade_out;
	private bool activate_Text;
	private bool activate_Achievement;
	/// <summary>
	/// Fade fraction timeLeft / fadeDuration, running from 1 down to a clamped 0.
	/// </summary>
	private float a;
	/// <summary>
	/// Frames since the blink started; each unlock resets it to 0.
	/// </summary>
	private int achieve_counter;
	private int fruitseaten;
	private int pacdotseaten;
	private achieve_1_script Achievement_1;
	private achieve_2_script Achievement_2;
	private achieve_3_script Achievement_3;
	private achieve_4_script Achievement_4;
	private achieve_5_script Achievement_5;
	private achieve_6_script Achievement_6;
	private achieve_7_script Achievement_7;
	private achieve_8_script Achievement_8;
	private achieve_back_script Achievement_Box;
	private achieve_text_script Achievement_Text;
	void Start() {
		// Keeps this object alive through scene loads so counts and unlocks are not reset.
		DontDestroyOnLoad(transform.gameObject);
		Screen.showCursor = false;
		fadeDuration = 0.5f;
		achieve_texts = new string[] {"eat 100 pac-dots","eat 300 pac-dots","eat 500 pac-dots","move in all directions", "eat 15 fruits","reach last level","perform restart","endure 5 minutes :)"};
		achieve_counter = 0;
		fruitseaten = 0;
		pacdotseaten = 0;
		timeLeft = fadeDuration;
		// GameObject.Find returns null when no active object has the name, and GetComponent on
		// null then throws, so all ten named objects must exist when Start runs.
		Achievement_1 = GameObject.Find("achievement_1").GetComponent<achieve_1_script>();
		Achievement_2 = GameObject.Find("achievement_2").GetComponent<achieve_2_script>();
		Achievement_3 = GameObject.Find("achievement_3").GetComponent<achieve_3_script>();
		Achievement_4 = GameObject.Find("achievement_4").GetComponent<achieve_4_script>();
		Achievement_5 = GameObject.Find("achievement_5").GetComponent<achieve_5_script>();
		Achievement_6 = GameObject.Find("achievement_6").GetComponent<achieve_6_script>();
		Achievement_7 = GameObject.Find("achievement_7").GetComponent<achieve_7_script>();
		Achievement_8 = GameObject.Find("achievement_8").GetComponent<achieve_8_script>();
		Achievement_Box = GameObject.Find("achievement_box").GetComponent<achieve_back_script>();
		Achievement_Text = GameObject.Find("achievement_text").GetComponent<achieve_text_script>();
	}
	
	// Update is called once per frame
	void Update () {
		// The counts use ==, so a condition fires only on a frame where the counter sits exactly
		// at the threshold, and each ach flag stops it firing again. An unlock during a running
		// sequence rewrites the text, resets the counter and restarts the fade-in.
		if(pacdotseaten == 100&&!ach1){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[0];
			achieve_count = 1;
			achieve_counter = 0;
			ach1 = true;
		}
		if(pacdotseaten == 300&&!ach2){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[1];
			achieve_count = 2;
			achieve_counter = 0;
			ach2 = true;
		}
		if(pacdotseaten == 500&&!ach3){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[2];
			achieve_count = 3;
			achieve_counter = 0;
			ach3 = true;
		}
		if(setmoveddirection&&!ach4){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[3];
			achieve_count = 4;
			achieve_counter = 0;
			ach4 = true;
		}
		if(fruitseaten == 15&&!ach5){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[4];
			achieve_count = 5;
			achieve_counter = 0;
			ach5 = true;
		}
		
		// When several conditions hold on one frame, each sets its ach flag, but the last matching
		// block's text and achieve_count are the ones kept.
		if(overalltime >= 300&&!ach8){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[7];
			achieve_count = 8;
			achieve_counter = 0;
			ach8 = true;
		}
		// Application.loadedLevel is the build index of the loaded scene, so this fires while the
		// scene at index 6 is loaded.
		if(Application.loadedLevel==6&&!ach6){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[5];
			achieve_count = 6;
			achieve_counter = 0;
			ach6 = true;
		}		
		if(restartme&&!ach7){
			timeLeft= fadeDuration;
			fade_in = true;
			Achievement_Text.guiText.text = achieve_texts[6];
			achieve_count = 7;
			achieve_counter = 0;
			ach7 = true;
		}
        // Counts at half the frame time, so a 0.5 fadeDuration fade takes one real second: after
        // 0.5 s, timeLeft is 0.25 and a is 0.5.
        timeLeft -= Time.deltaTime*0.5f;
		overalltime+= Time.deltaTime;
		// When fadein finishes it sets activate_Text, so show_text and then show_achievement also
		// run in that same frame.
		if(fade_in==true)fadein();
		if(activate_Text==true)show_text();
		if(activate_Achievement==true) show_achievement();
		if(fade_out==true)fadeout();
	}	
void show_achievement(){
	// Frames 1 to 19 show the icon and mark it unlocked, 20 to 24 hide it, 25 to 44 show it, 45 to
	// 49 hide it and 50 to 59 show it. From 60 on it stays opaque until frame 100 starts the
	// fade-out.
	achieve_counter++;
		if(achieve_counter < 20){
			if(achieve_count == 1){
				Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				pacdots1 = true;
			}
			if(achieve_count == 2){
				Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				pacdots2 = true;
			}
			if(achieve_count == 3){
				Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				pacdots3 = true;
			}
			if(achieve_count == 4){
				Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				moveddirection = true;
			}
			if(achieve_count == 5){
				Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				allfruits = true;
			}
			if(achieve_count == 6){
				Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				lastlevel = true;
			}
			if(achieve_count == 7){
				Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				performrestart = true;
			}
			if(achieve_count == 8){
				Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 1f);
				fiveminutes = true;
			}
		}
		if(achieve_counter < 25&&achieve_counter >= 20){
			if(achieve_count == 1){
				Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 2){
				Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 3){
				Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 4){
				Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 5){
				Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 6){
				Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 7){
				Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 8){
				Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
		}
		if(achieve_counter < 45&&achieve_counter >= 25){
			if(achieve_count == 1){
				Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 2){
				Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 3){
				Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 4){
				Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 5){
				Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 6){
				Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 7){
				Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 8){
				Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
		}
		if(achieve_counter < 50&&achieve_counter >= 45){
			if(achieve_count == 1){
				Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 2){
				Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 3){
				Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 4){
				Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 5){
				Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 6){
				Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 7){
				Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
			if(achieve_count == 8){
				Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 0f);
			}
		}
		if(achieve_counter < 60&&achieve_counter >= 50){
			if(achieve_count == 1){
				Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 2){
				Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 3){
				Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 4){
				Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 5){
				Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 6){
				Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 7){
				Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
			if(achieve_count == 8){
				Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 1f);
			}
		}
		// Resetting timeLeft gives fadeout a full fade; clearing activate_Achievement ends the
		// blinking.
		if(achieve_counter >= 100){
			activate_Achievement = false;
			fade_out=true;
			timeLeft= fadeDuration;
		}
}
void show_text(){
	// Alpha is set through the font material, the same one fadeout later lowers.
	Achievement_Text.guiText.font.material.color = new Color(1f, 1f, 1f, 1f);
	activate_Text = false;
	activate_Achievement = true;
}
void fadein(){
	// Alpha is 1 - a, so the box and unlocked icons go from transparent to opaque. Once a falls
	// below 0 it is clamped and control passes to show_text.
	a = timeLeft / fadeDuration;
	if(a<0){a = 0f;fade_in = false;activate_Text=true;}
	Achievement_Box.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	if(moveddirection){
		Achievement_4.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}
	if(pacdots1){
		Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}
	if(pacdots2){
		Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}
	if(pacdots3){
		Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}
	if(performrestart){
		Achievement_7.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}	
	if(lastlevel){
		Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}		
	if(allfruits){
		Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}	
	if(fiveminutes){
		Achievement_8.guiTexture.color = new Color(1f, 1f, 1f, 1f-a);
	}
}
void fadeout(){
	// Alpha is a itself, lowering the box, unlocked icons and text to transparent. Clamping at 0
	// ends the sequence.
	a = timeLeft / fadeDuration;
	if(a<0){a = 0f;fade_out = false;}
	Achievement_Box.guiTexture.color = new Color(1f, 1f, 1f, a);
	if(moveddirection){
		Achievement_4.guiTexture.color = new Color(1f, 1f, 1f,a);
	}
	if(pacdots1){
		Achievement_1.guiTexture.color = new Color(1f, 1f, 1f, a);
	}
	if(pacdots2){
		Achievement_2.guiTexture.color = new Color(1f, 1f, 1f, a);
	}
	if(pacdots3){
		Achievement_3.guiTexture.color = new Color(1f, 1f, 1f, a);
	}
	if(performrestart){
		Achievement_7.guiTexture.color = new Color(1f, 1f, 1f,  a);
	}	
	if(lastlevel){
		Achievement_6.guiTexture.color = new Color(1f, 1f, 1f, a);
	}		
	if(allfruits){
		Achievement_5.guiTexture.color = new Color(1f, 1f, 1f, a);
	}	
	if(fiveminutes){
		Achievement_8.guiTexture.color = new Color(1f, 1f, 1f,  a);
	}		
	Achievement_Text.guiText.font.material.color = new Color(1f, 1f, 1f, a);	
}
/// <summary>
/// Called by other scripts once per dot; the checks in Update compare against exact values.
/// </summary>
public void pacdotcounter(){
pacdotseaten++;
}
public void fruitcounter(){
fruitseaten++;
}
/// <summary>
/// Only raises a flag; Update turns it into the one-time unlock.
/// </summary>
public void perform_restart(){
restartme=true;
}
public void directions(){
setmoveddirection=true;
}
}
