// Stand-in for the Etcetera plugin's review dialog, a device dialog that is not rebuilt: prints what it would show.
public static class EtceteraAndroid
{
    public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, string packageName)
    {
        System.Console.WriteLine("Review dialog: " + title + " - " + message);
    }
}
