using UnityEngine;

public class CyteraAnalytics : MonoBehaviour
{
#if UNITY_ANDROID || UNITY_EDITOR

    // plugin reference
    AndroidJavaObject PluginJavaInstance;

    // credential from CyteraAnalytics SDK (overriden from unity editor)
    public string AndroidAppKey = string.Empty;
    public string AndroidAppSecret = string.Empty;

    public string iOSAppKey = string.Empty;
    public string iOSAppSecret = string.Empty;

#endif
    void Start( )
    {
#if UNITY_ANDROID || UNITY_EDITOR
        Debug.Log("----------- DorberexAnalytics initializing !");

        Debug.Log("----------- Creating activityClass");
        AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        if (activityClass == null)
        {
            Debug.Log("----------- DorberexAnalytics activityClass is null - shutdown analytics for this session !");
            return;
        }


        Debug.Log("----------- Creating activityInstance");
        AndroidJavaObject activityInstance = activityClass.GetStatic<AndroidJavaObject>("currentActivity");

        if (activityInstance == null)
        {
            Debug.Log("----------- DorberexAnalytics activityInstance is null - shutdown analytics for this session !");
            return;
        }


        Debug.Log("----------- Creating java object 'com.disneymobile.analytics.DMOAnalytics'");
        PluginJavaInstance = new AndroidJavaObject("com.disneymobile.analytics.DMOAnalytics", AndroidAppKey, AndroidAppSecret, activityInstance);

#endif
    }
}
