using UnityEngine;
using System.Collections;

public class yoyosamp : MonoBehaviour {
	/*
	 * This is mostly obsolete, its from the AdManager we used before the Google ADs, it had a bug where itll queue 8 interstitials, and
	 * there was no real problem with it early on. Having to request an update everytime you wanted to change a variable for measuring
	 * ad/interstitial frequency wasnt convenient, so we switched to Google ADs.
	 */
	// Use this for initialization
	public static int InterstitFreq;

	void Start () {
		// The frequency stays 0 until a fetch succeeds.
		InterstitFreq = 0;
		StartCoroutine("FetchInterstitFreq");
	}

	IEnumerator FetchInterstitFreq()
	{
		
		Debug.Log("Getting Interstits");
		WWW req = new WWW("http://s01.gamehost.example/games/init?game_id=mtp3d_android");
		// Waits until the request completes before reading the reply.
		yield return req;
		if(req.error == null)
		{
			
			Debug.Log("No error");
			Hashtable reqData = MyMiniJSON.jsonDecode(req.text) as Hashtable;
			Hashtable result = reqData["result"] as Hashtable;
			// If the reply has no "result" table, the current frequency is kept.
			if(result != null)
			{
				Debug.Log("No Error");
				int newFreq = InterstitFreq ;
				
				if(result["interstitial_freq"] != null)
				{
					// newFreq starts at the current value, and a value that fails to parse leaves
					// InterstitFreq unchanged.
					bool isInt= int.TryParse(result["interstitial_freq"].ToString().Trim(), out newFreq);
					Debug.Log(isInt);
					if(isInt)
					{
						InterstitFreq = newFreq;
						Debug.Log("New Freq is " + InterstitFreq);
					}
				}
				
				
			}
		}
		
		
	}
	void OnMouseDown()
	{
		Debug.Log("OnMouseDown0");
	}

}
