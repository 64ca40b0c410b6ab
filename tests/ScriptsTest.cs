using NUnit.Framework;
using UnityEngine;

public class ScriptsTest
{
    /// <summary>
    /// The leading space matches the separator used in Calls entries, and the activity object
    /// prints as its class name plus field name.
    /// </summary>
    const string Activity = " com.unity3d.player.UnityPlayer.currentActivity";

    [SetUp]
    public void Clear()
    {
        AndroidJavaObject.Calls.Clear();
        PlayerPrefs.DeleteAll();
    }

    [Test]
    public void HeadphoneReceiverReachesTheDelegatesUntilDestroyed()
    {
        var script = new AudioRouteChange { name = "Headphones" };
        script.SendMessage("Start");
        // The entry is at index 1 because the constructor of a Java object logs a "new" entry
        // first, while GetStatic logs nothing.
        Assert.AreEqual("com.sellaria.headphonedetection.HeadphoneBroadcastReceiver RegisterReceiver" + Activity + " Headphones OnAudioDevicePluggedIn OnAudioDeviceUnplugged", AndroidJavaObject.Calls[1]);
        // This is sent before any delegate is set, so the test fails if the handler throws when
        // its delegate is unset.
        script.SendMessage("OnAudioDevicePluggedIn", "");
        string events = "";
        script.mo_OnAudioDevicePluggedInMethod = () => events += "in ";
        script.mo_OnAudioDeviceUnpluggedMethod = () => events += "out";
        script.SendMessage("OnAudioDevicePluggedIn", "");
        script.SendMessage("OnAudioDeviceUnplugged", "");
        Assert.AreEqual("in out", events);
        script.SendMessage("OnDestroy");
        // Unregistering adds the third entry, after the construction and the registration.
        StringAssert.EndsWith("UnregisterReceiver" + Activity, AndroidJavaObject.Calls[2]);
    }

    [Test]
    public void LowBatteryReceiverReachesTheDelegateUntilDestroyed()
    {
        var script = new LowBattery { name = "Battery" };
        script.SendMessage("Start");
        Assert.AreEqual("com.sellaria.lowbatterydetection.LowBatteryBroadcastReceiver RegisterReceiver" + Activity + " Battery OnLowBattery", AndroidJavaObject.Calls[1]);
        // Like the headphone case, this checks that an unset delegate is tolerated.
        script.SendMessage("OnLowBattery", "");
        bool low = false;
        script.mo_OnLowBatteryMethod = () => low = true;
        script.SendMessage("OnLowBattery", "");
        Assert.IsTrue(low);
        script.SendMessage("OnDestroy");
        StringAssert.EndsWith("UnregisterReceiver" + Activity, AndroidJavaObject.Calls[2]);
    }

    [Test]
    public void AnalyticsIsMadeWithKeySecretAndActivity()
    {
        new CyteraAnalytics { AndroidAppKey = "key", AndroidAppSecret = "secret" }.SendMessage("Start");
        // The construction is the first and only Java call, so it is at index 0.
        Assert.AreEqual("com.disneymobile.analytics.DMOAnalytics new key secret" + Activity, AndroidJavaObject.Calls[0]);
    }

    [Test]
    public void PluginTestIsMadeAndAsked()
    {
        new PluginTestScript().SendMessage("Start");
        // Output is logged right after the object's "new" entry.
        Assert.AreEqual("com.sellaria.PluginTest.PluginTestOutputer Output", AndroidJavaObject.Calls[1]);
    }

    [Test]
    public void RatingIsAskedOnTheFifthStartUntilThePopupResetsIt()
    {
        var rating = new RateMyApp();
        // PlayerPrefs keeps the start count, so four starts are not yet enough to ask.
        for (int start = 1; start < 5; start++) rating.SendMessage("Start");
        Assert.IsFalse(rating.IsTimeToAskForRating());
        rating.SendMessage("Start");
        Assert.IsTrue(rating.IsTimeToAskForRating());
        // Showing the popup must reset the count, so the next check is false again.
        rating.ShowRatingPopup("Rate", "Please", "Yes", "No", "Later");
        Assert.IsFalse(rating.IsTimeToAskForRating());
        rating.OnClick("RemindMe");
        Assert.AreEqual(1, PlayerPrefs.GetInt("AskForRating"));
    }

    [Test]
    public void DaysCountFromTheFirstStartWithTheStartsRuleOff()
    {
        var rating = new RateMyApp { mb_RateAfterNumberOfStarts = false };
        rating.SendMessage("Start");
        // Passing null as the default means this passes only if Start stored a time.
        Assert.IsNotNull(PlayerPrefs.GetString("RateMyApp_LastPopupTime", null));
        // Backdating the stored time by exactly ms_NumberOfDays days makes the days rule due.
        PlayerPrefs.SetString("RateMyApp_LastPopupTime", System.DateTime.Now.AddDays(-rating.ms_NumberOfDays).ToString());
        Assert.IsTrue(rating.IsTimeToAskForRating());
        // Answering "No" must stop further asking.
        rating.OnClick("No");
        Assert.IsFalse(rating.IsTimeToAskForRating());
    }

    [Test]
    public void MoreGamesReachesTheNativeCall()
    {
        // There is no assertion: the test passes as long as the call returns without throwing.
        MoreGamesCytera.OpenMoreGamesWindow();
    }
}
