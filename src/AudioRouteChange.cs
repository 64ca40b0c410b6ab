/*
 * Connects an Android headphone broadcast receiver to Unity and turns its plug and unplug
 * callbacks into C# delegate calls. Start creates the Java receiver and registers it with the
 * current activity, passing this GameObject's name and the names of the two callback methods
 * below. Those callbacks then invoke whichever delegates other code has assigned. OnDestroy
 * unregisters the receiver with the activity.
 */
using UnityEngine;

public class AudioRouteChange : UnityEngine.MonoBehaviour
{
     public delegate void AudioRouteChangeDelegate();

    public AudioRouteChangeDelegate mo_OnAudioDevicePluggedInMethod;
    public AudioRouteChangeDelegate mo_OnAudioDeviceUnpluggedMethod;

    AndroidJavaObject	mHeadphoneReceiver;

    void Start()
    {
        UnityEngine.Debug.Log("AudioRouteChange - Get unity player class");
        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
  
        UnityEngine.Debug.Log("AudioRouteChange - Get activity instance");
        AndroidJavaObject Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        UnityEngine.Debug.Log("AudioRouteChange - creating 'HeadphoneBroadcastReceiver' instance");
        mHeadphoneReceiver = new AndroidJavaObject("com.sellaria.headphonedetection.HeadphoneBroadcastReceiver");
        
        UnityEngine.Debug.Log("AudioRouteChange - registering with 'RegisterReceiver'");
        // The two method names are passed as strings, so renaming either callback method breaks
        // this link unless these strings are changed to match.
        mHeadphoneReceiver.Call("RegisterReceiver", Activity, name, "OnAudioDevicePluggedIn", "OnAudioDeviceUnplugged");   
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        // Unregisters only if Start got as far as creating the receiver.
        if (mHeadphoneReceiver != null)
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            mHeadphoneReceiver.Call("UnregisterReceiver", Activity);
        }
    }

    /// <summary>
    /// The string argument is ignored, and nothing is called when no delegate is assigned.
    /// </summary>
    void OnAudioDevicePluggedIn(string aszEmpty)
    {
        if (mo_OnAudioDevicePluggedInMethod != null)
        {
            mo_OnAudioDevicePluggedInMethod();
        }
    }

    void OnAudioDeviceUnplugged(string aszEmpty)
    {
        if (mo_OnAudioDeviceUnpluggedMethod != null)
        {
            mo_OnAudioDeviceUnpluggedMethod();
        }
    }
}
