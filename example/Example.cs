// The start: plays Unity's part on the real scripts and no more.
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        var headphones = new AudioRouteChange { name = "Headphones" };
        headphones.mo_OnAudioDevicePluggedInMethod = () => Debug.Log("Headphones plugged in");
        headphones.mo_OnAudioDeviceUnpluggedMethod = () => Debug.Log("Headphones unplugged");
        headphones.SendMessage("Start");
        // The messages carry an empty string, as each handler takes one string argument.
        headphones.SendMessage("OnAudioDevicePluggedIn", "");
        headphones.SendMessage("OnAudioDeviceUnplugged", "");
        headphones.SendMessage("OnDestroy");

        var battery = new LowBattery { name = "Battery" };
        battery.mo_OnLowBatteryMethod = () => Debug.Log("Battery low");
        battery.SendMessage("Start");
        battery.SendMessage("OnLowBattery", "");
        battery.SendMessage("OnDestroy");

        new CyteraAnalytics { AndroidAppKey = "key", AndroidAppSecret = "secret" }.SendMessage("Start");
        new PluginTestScript().SendMessage("Start");
        MoreGamesCytera.OpenMoreGamesWindow();

        // Six starts pass the fifth, the start on which the tests expect the first ask.
        for (int start = 1; start <= 6; start++)
        {
            var rating = new RateMyApp();
            rating.SendMessage("Start");
            bool ask = rating.IsTimeToAskForRating();
            Debug.Log("Start " + start + ", ask: " + ask);
            if (ask)
            {
                rating.ShowRatingPopup("Rate us", "Enjoying the game?", "Yes", "No", "Later");
                // "RemindMe" is the answer that the tests expect to store 1 under "AskForRating".
                rating.SendMessage("OnClick", "RemindMe");
                Debug.Log("Answer saved: " + PlayerPrefs.GetInt("AskForRating"));
            }
        }
    }
}
