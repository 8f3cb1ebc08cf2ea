// Stand-in for Prime31's Etcetera plugin: it prints what the device would show (review prompt, e-mail composer,
// web view, local notification). A plain stand-in written from the scripts' calls, not Prime31's code.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	public static void askForReviewNow(string title, string message, bool isAmazonAppStore)
	{
		Debug.Log("[review] " + title + " | " + message);
	}

	public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isAmazonAppStore)
	{
		Debug.Log("[review] " + title + " | " + message + " | after " + launchesUntilPrompt + " launches, " + hoursUntilFirstPrompt + " h, then every " + hoursBetweenPrompts + " h");
	}

	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		Debug.Log("[email] " + subject + " | " + text);
	}

	public static void showCustomWebView(string url, bool disableTitle, bool disableBackButton)
	{
		Debug.Log("[webview] " + url);
	}

	public static void scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, int requestCode)
	{
		Debug.Log("[notification] in " + secondsFromNow + " s: " + title);
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;
}
