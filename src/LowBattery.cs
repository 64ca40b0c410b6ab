/*
 * Connects an Android low-battery broadcast receiver to a Unity GameObject. Start creates the
 * receiver and registers it with the current activity, and OnDestroy unregisters it. Low-battery
 * events reach OnLowBattery, which calls the public delegate.
 */
using UnityEngine;

public class LowBattery : MonoBehaviour
{
  public LowBatteryDelegate mo_OnLowBatteryMethod;
  private AndroidJavaObject mLowBatteryReceiver;

  public delegate void LowBatteryDelegate();

  private void Start()
  {
    AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

    mLowBatteryReceiver = new AndroidJavaObject("com.sellaria.lowbatterydetection.LowBatteryBroadcastReceiver");
    // Passes this GameObject's name and the callback method's name, so the Java receiver can call
    // OnLowBattery by name.
    mLowBatteryReceiver.Call("RegisterReceiver", currentActivity, name, "OnLowBattery");
  }

  private void Update()
  {
    
  }

  private void OnDestroy()
  {
    // Always unregister the broadcast receiver on destroy
    if(mLowBatteryReceiver != null)
    {
      // The null check skips this when Start never ran or failed to create the receiver.
      AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
      mLowBatteryReceiver.Call("UnregisterReceiver", currentActivity);
    }
  }

  /// <summary>
  /// The string argument is ignored. Nothing happens if no delegate has been assigned.
  /// </summary>
  private void OnLowBattery(string asz_Empty)
  {
    if(mo_OnLowBatteryMethod != null)
    {
      mo_OnLowBatteryMethod();
    }
  }
}
