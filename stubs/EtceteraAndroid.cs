// Stand-in for the Etcetera plug-in's mail composer: prints the mail where the phone would show its composer.
using UnityEngine;

public static class EtceteraAndroid
{
	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		Debug.Log("Mail composer: to \"" + toAddress + "\", subject \"" + subject + "\"");
	}
}
