// Stand-in for the push-notification plug-ins (Google Cloud Messaging and its badge): prints where the real one would clear the badge.
using UnityEngine;

public static class GoogleCloudMessaging
{
	public static void clearBadge()
	{
		Debug.Log("GCM: badge cleared");
	}
}

public static class GooglePNS
{
	public static bool ShouldShowBadge = true;
}
