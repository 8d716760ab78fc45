using UnityEngine;
using System.Collections;

public class carparkcontrol : MonoBehaviour {
//These are used to ensure the car's wheels are aligned well and didnt actually run over the parking lot.
	public busstopcntrl wheel1;
	public busstopcntrl1 wheel2;
	public busstopcntrl2 wheel3;
	public busstopcntrl3 wheel4;
//This script check if the car is still moving or not.
	public AerodynamicResistance force;
//Once the cars are parked, the level ends.
	private bool parked = false;
//This variable is used to disable userinput after the game ends.
	public MobileCarController mcc;
//Check amount of damages incured to the taxi.
	public static int healthCount = 0;
	public SpriteRenderer healthbar1;
	public SpriteRenderer healthbar2;
	public SpriteRenderer healthbar3;
	public static bool gameover = false;
	public static int time = 0;
	public static int totalTime = 0;
	public int minute;
	public int seconds;
	public ScoreManager score;
	public GameObject target;
//This controls the time used to escape from the level and the third part of game.
	public static bool timemode = true;
	private MatchManager M;
	public static int levelindex = 0;
	public static int ttsn=1;
	private int levelnumber;
//This GUItext shows the time.
	public GUIText timed;
//I use this to make the car inmortable for a couple of seconds after being hit.
	public bool damaged;
//This is used for the last level timetrials, when a car isnt hit, this area changes to yellow.
	public GameObject area;
//This string shows what happened after the level ended.
	public string res;
//This is the actual parking spot number.
	public int timeTrialSpotNo=0;
//This GameObject array holds all the parking spots.
	public GameObject[] timeTrialParkingSpots;
	public DirectionScript ds;
	public TimerScript timers;
	public bool reset=false;
	void Awake () {
	}
//Gets level number, starts the level
	void Start () {
		// The scene name is read from its fourth character on, so "lvl12" gives level 12. A name
		// whose tail is not a whole number throws here.
		levelnumber=int.Parse(Application.loadedLevelName.Substring(3));
		// Restores normal speed in case time was left scaled or frozen when this scene loaded.
		Time.timeScale=1;
		if(levelnumber!=21){
			timemode=true;
		}else{
			timemode=false;
		}
		// Hits only count while this is true, so the taxi can take damage from the start.
		damaged=true;
		res=" ";
		M = FindObjectOfType(typeof(MatchManager)) as MatchManager;
		if(target == null)
		{
			target = M.gameObject;
		}
		// These statics keep their values across scene loads, so each level resets them here.
		healthCount = 0;
		gameover = false;
		FlurryHelper.LogEvent("Start Screen");
		// levelcheck must run before totalTime copies the level's time limit.
		levelcheck();
		totalTime=time;
		// All three checks run once a second, starting one second after the level begins.
		InvokeRepeating("counttime",1,1);
		InvokeRepeating("checkbusparked",1,1f);
		InvokeRepeating("gameend",1,1f);
	}
//This function deals with assining time limits to the levels and the awards for beating each level.
	void levelcheck(){
		if(levelnumber<=20){
			PlayerPrefs.SetInt("LastPlayed",levelnumber);
		}
		switch(levelnumber){
		case 1:
			time=65;
			ScoreManager.centpercentage=5880;
			break;
		case 2:
			time=90;
			ScoreManager.centpercentage=11780;
			break;
		case 3:
			time=120;
			ScoreManager.centpercentage=17610;
			break;
		case 4:
			time=150;
			ScoreManager.centpercentage=23080;
			break;
		case 5:
			time=150;
			ScoreManager.centpercentage=28500;
			break;
		case 6:
			time=160;
			ScoreManager.centpercentage=33060;
			break;		
		case 7:
			time=200;
			ScoreManager.centpercentage=36260;
			break;
		case 8:
			time=220;
			ScoreManager.centpercentage=40240;
			break;
		case 9:
			time=220;
			ScoreManager.centpercentage=44370;
			break;
		case 10:
			time=250;
			ScoreManager.centpercentage=46300;
			break;
		case 11:
			time=250;
			ScoreManager.centpercentage=54230;
			break;
		case 12:
			time=250;
			ScoreManager.centpercentage=55560;
			break;
		case 13:
			time=250;
			ScoreManager.centpercentage=64870;
			break;
		case 14:
			time=250;
			ScoreManager.centpercentage=70420;
			break;
		case 15:
			time=250;
			ScoreManager.centpercentage=73200;
			break;
		case 16:
			time=250;
			ScoreManager.centpercentage=71520;
			break;
		case 17:
			time=250;
			ScoreManager.centpercentage=80290;
			break;
		case 18:
			time=250;
			ScoreManager.centpercentage=84240;
			break;
		case 19:
			time=250;
			ScoreManager.centpercentage=103170;
			break;
		case 20:
			time=250;
			ScoreManager.centpercentage=101200;
			break;
		case 21:
			time=120;
			timemode=false;
			ScoreManager.centpercentage=10;
			break;
		default:
			break;
		}
		// The pass mark is half the full score. For example, level 1 gives 5880 / 2 = 2940.
		ScoreManager.percentage=ScoreManager.centpercentage/2;
		if(levelnumber!=21){
		FlurryHelper.LogEvent("TP - Start Level " + levelnumber.ToString(), new string[] {"Taxi used ",CarSelection.carused});
		}
	}
	void OnTriggerStay(Collider obs){
		if(obs.gameObject.tag=="reached" && area!=null){
			area.SetActive(true);
		}
	}
	void OnTriggerExit(Collider obs){
		if(obs.gameObject.tag=="reached" && area!=null){
			area.SetActive(false);
		}
	}
//This part is for the health bar of the taxis.
	void OnCollisionEnter(Collision obs){
		// In level 21 the flag is cleared before the check below, so obstacles never cost health
		// there.
		if(levelnumber==21){
			damaged=false;
		}
		// The third hit starts no cooldown. Later hits can push healthCount past 3 until Update
		// clamps it.
		if(!gameover&&obs.gameObject.tag=="Obstacles"&&damaged){
			healthCount++;
			switch(healthCount){
			case 1:
				healthbar1.enabled=false;
				healthbar2.enabled=true;
				damaged=false;
				StartCoroutine("wait");
				break;
			case 2:
				healthbar2.enabled=false;
				healthbar3.enabled=true;
				damaged=false;
				StartCoroutine("wait");
				break;
			case 3:
				healthbar3.enabled=false;
				break;
			default:
				break;
			}
		}
	}
	/// <summary>
	/// The taxi cannot be damaged for three seconds after a hit, then hits count again.
	/// </summary>
	IEnumerator wait (){
		yield return new WaitForSeconds(3);
		damaged=true;
	}
//Operations to do when the game ends.
	void Update () {
		// For example, time 75 shows as 1:15.
		minute = time/60;
		seconds = time%60;
		//Time Over
		if(time <= 0 && timemode){
			time = 0;
			CancelInvoke("counttime");
			res="Time Out";
			gameover = true;
		}
		//Cars reach parking -> Win
		if(parked){
			CancelInvoke("checkbusparked");
		}
		//if Cars are damaged -> Lose
		if(healthCount>=3){
			healthCount = 3;
			res="Damage";
			gameover = true;
		}
		if(timemode){
			// Single-digit seconds get a leading zero, so 65 seconds shows as "1:05".
			if(seconds > 9){
				timed.text = ""+minute+":"+seconds;
			}
			else{
				timed.text = ""+minute+":0"+seconds;
			}
			// The clock turns red for the last ten seconds (time 10 or less).
			if (minute < 1 && seconds < 11) {
				timed.color = Color.red;
			} else {
				timed.color = Color.white;
			}
		}
		else{
			timed.color=Color.white;
			timed.text="0:00";
		}
	}
//This function is to reset the actual spot if triggered on the wrong side of the previous parking spot.
	void resetter(){
		//This portion is just to prevent this code from working at V3's first parking spot.
		if(timeTrialSpotNo >= 8){
			//go through the parking lot array and ...
			for(int i=0;i<timeTrialParkingSpots.Length;i++ ){
				// Every spot is hidden first so that only spot 7 ends up active.
				timeTrialParkingSpots[i].SetActive (false);
			}
			//re-set the path to the previous parking spot.
			ds.activateArrows(7);
			//Do not start the spot timers, this caused issues.
			timers.deactivateAll();
			//Set the actual parking to 7.
			timeTrialSpotNo=7;
			//Set the previous parking spot active.
			timeTrialParkingSpots[7].SetActive(true);
			//Turn on the timer corrosponding to parking spot 7 only.
			timers.activateTimer(6);
			//Freeze the game to the actual user cannot change the taxi error.
			Time.timeScale=0f;
			//Try to turn off damages from going out of bounds, its acting really weird.
			damaged=false;
			//Reset the car.
			gameObject.transform.localPosition = new Vector3(-523f,19.2f,95.6f);
			//Reset the car's angle.
			gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0, 90, 0));
			//Turn damages back on.
			damaged=true;
			//Unfreeze the game.
			Time.timeScale=1;
		}
	}
	void counttime(){
		if(!ExitPause.disabletime){
			time-=1;
		}
	}
	/// <summary>
	/// The taxi counts as parked when all four wheel triggers report in and dragForce is 5 or less.
	/// </summary>
	void checkbusparked(){
		//Did all the wheels reach the parking spot + did the taxi stop?
		if (wheel1.parkcheck&&wheel2.parkcheck1&&wheel3.parkcheck2&&wheel4.parkcheck3&&(force.dragForce<=5)){
			// if in 3rd part, check spot angles...
			if((levelnumber!=21)||isReverseParked()){
				// This check is cancelled before busparked runs. The time-trial path registers it
				// again.
				CancelInvoke ("checkbusparked");
				parked=true;
				busparked();
			}
		}
	}
	/// <summary>
	/// Each spot has a heading window of about 40 degrees, around 270, 90 or 180. Spot 0 and spot
	/// numbers above 10 accept any heading.
	/// </summary>
	bool isReverseParked(){
		Debug.Log(Mathf.Abs(transform.eulerAngles.y)%360);
		if(timeTrialSpotNo == 0){
			return true;
		}
		else if(timeTrialSpotNo == 1 || timeTrialSpotNo == 3 || timeTrialSpotNo == 5 || timeTrialSpotNo == 8){
			// eulerAngles.y is already in 0–360, so Abs and %360 leave it unchanged. A heading of
			// 275 passes here and 245 fails.
			if(Mathf.Abs(transform.eulerAngles.y)%360 > 250 && Mathf.Abs(transform.eulerAngles.y)%360 < 290){
				return true;
			}
			return false;
		}
		else if(timeTrialSpotNo == 2 || timeTrialSpotNo == 9 || timeTrialSpotNo == 10){
			if(Mathf.Abs(transform.eulerAngles.y)%360 > 70 && Mathf.Abs(transform.eulerAngles.y)%360 < 110){
				return true;
			}
			return false;
		}
		else if(timeTrialSpotNo == 4 || timeTrialSpotNo == 6 || timeTrialSpotNo == 7){
			if(Mathf.Abs(transform.eulerAngles.y)%360 > 160 && Mathf.Abs(transform.eulerAngles.y)%360 < 200){
				return true;
			}
			return false;
		}
		return true;
	}
//This function operates whenever the game ends due to either running out of time or damages.
	void gameend(){
		if (gameover) {
			// DontRequireReceiver means no error is raised if target has no gamelost method.
			target.SendMessage("gamelost",SendMessageOptions.DontRequireReceiver);
			timemode = false;
			CancelInvoke("counttime");
			CancelInvoke("checkbusparked");
			mcc.enabled=false;
			if(M.level!="Level 21"){
			FlurryHelper.LogEvent("TP - Lose " + M.level, new string[] {" Reason to Lose",res,"Taxi Used ",CarSelection.carused});
			}else{
				// Spot numbers 11 and up mean the whole chain was finished, so no spot loss is
				// logged.
				if(timeTrialSpotNo<11){
				Debug.Log("TT - Lose Parking Spot " + timeTrialSpotNo.ToString() + "Taxi Used " +CarSelection.carused);
				FlurryHelper.LogEvent("TT - Lose Parking Spot " + timeTrialSpotNo.ToString(), new string[] {"Taxi Used ",CarSelection.carused});
				}
				FlurryHelper.LogEvent("TT - Lose Level");

			}
			levelindex=Application.loadedLevel;
			// Cancelling itself means the loss is handled only once.
			CancelInvoke("gameend");
		}
	}
//This function operates whenever the player wins.
	void busparked(){
		// Levels below 21 win outright. Level 21 wins only after spot 10 has been cleared.
		if(levelnumber<21||(levelnumber==21&&timeTrialSpotNo>=11)){
			timemode=false;
			gameover=false;
			parked=false;
			CancelInvoke("counttime");
			CancelInvoke("gameend");
			score.Scoremanager(levelnumber);
			mcc.enabled=false;
			levelindex=Application.loadedLevel;
			if(M.level!="Level 21"){
			FlurryHelper.LogEvent("TP - Win " + M.level, new string[] {"Stars Achieved", ScoreManager.stars.ToString() + "Star", "Taxi Used ",CarSelection.carused});
			}else{
				FlurryHelper.LogEvent("TT - Win Level");
			}
			target.SendMessage("gamewin",SendMessageOptions.DontRequireReceiver);
		}
		else{
			timemode = false;
			timed.text="0:00";
			// Timer, analytics and hiding the spot all use the spot number before it is increased.
			timeTrialParkingSpots[timeTrialSpotNo].SetActive(false);
			timers.activateTimer(timeTrialSpotNo);
			FlurryHelper.LogEvent("TT - Win Parking Spot " + timeTrialSpotNo.ToString(), new string[] {"Taxi Used ",CarSelection.carused});
			timeTrialSpotNo++;
			// Spots run from 0 to 10, so index 11 is never activated.
			if(timeTrialSpotNo<11){
				timeTrialParkingSpots[timeTrialSpotNo].SetActive(true);
			}
			Debug.Log("SPOT IS " + timeTrialSpotNo);
			if(timeTrialSpotNo<11){
				ds.activateArrows(timeTrialSpotNo);
				ttsn=timeTrialSpotNo;
			}
			parked=false;
			// checkbusparked cancelled its own repeat, so it has to be started again for the next
			// spot.
			InvokeRepeating("checkbusparked",1,1);
			// Clearing spot 10 ends level 21 here, on the same call.
			if(timeTrialSpotNo>=11){
				timemode=false;
				gameover=false;
				parked=false;
				CancelInvoke("counttime");
				CancelInvoke("gameend");
				CancelInvoke("checkbusparked");
				score.Scoremanager(levelnumber);
				mcc.enabled=false;
				levelindex=Application.loadedLevel;
				FlurryHelper.LogEvent("TT - Win Level");
				target.SendMessage("gamewin",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
