/*
 * Counts down once per second from set_time, showing the number as text and as an Image fill
 * fraction.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timing : MonoBehaviour {

	public static int set_time = 7;
	public static int stop_time = 3;
	public static int time_limited ;
	public Text ShowTime;
	public static float timeCurrent;
	public static int timeMax;
	public Image time_toanswer;



	void Start () {
		InvokeRepeating("timer",1,1);
		time_limited = set_time;
		// Integer division: 7/7 gives 1, so the fill starts full.
		timeCurrent = time_limited/set_time;
		time_toanswer.fillAmount = timeCurrent;
		ShowTime.text = "START ! !";
	}


	void Update () {
		if(NewBehaviourScript.stop == true){
			NewBehaviourScript.stop = false;
		}

	}

	void timer(){
		ShowTime.text = time_limited.ToString();
		time_limited--;
			// The +1 matches the number just shown: showing 7 leaves 6, so the fill is 7/7.
			timeCurrent = (float)(time_limited+1)/(float)set_time ;
			time_toanswer.fillAmount = timeCurrent;
	}
}
