// Stand-in for the Etcetera plugin for Android: the text prompt prints, and the host's answer raises
// promptFinishedWithTextEvent with the text the user gave.
using System;

public static class EtceteraAndroid
{
	internal static bool prompting;

	public static void showAlertPrompt(string title, string message, string promptHint, string promptText, string positiveButton, string negativeButton)
	{
		Console.WriteLine("EtceteraAndroid.showAlertPrompt " + title + ": " + message + " [" + positiveButton + "/" + negativeButton + "]");
		prompting = true;
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> promptFinishedWithTextEvent;

	public static void promptFinishedWithText(string text)
	{
		if (!EtceteraAndroid.prompting)
		{
			Console.WriteLine("no prompt is open");
			return;
		}
		EtceteraAndroid.prompting = false;
		promptFinishedWithTextEvent?.Invoke(text);
	}
}
