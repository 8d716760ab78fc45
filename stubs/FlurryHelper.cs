// Stand-in for the Flurry analytics SDK's helper: prints each event where the real one would send it.
using UnityEngine;

public static class FlurryHelper
{
	public static void LogEvent(string eventName)
	{
		Debug.Log("Flurry: " + eventName);
	}

	public static void LogEvent(string eventName, string[] parameters)
	{
		Debug.Log("Flurry: " + eventName + " [" + string.Join(", ", parameters) + "]");
	}
}
