/*
 * Builds a Java object through Unity's Android bridge when the component starts, then logs the
 * string its Output method returns between two marker messages.
 */
using UnityEngine;

public class PluginTestScript : MonoBehaviour 
{
    #region Variables (private)
    private AndroidJavaObject PluginJavaInstance;
    #endregion
		
    #region Framework Functions
    void Start()
    {
        Debug.Log("PluginTestScript - Start()");

        PluginJavaInstance = new AndroidJavaObject("com.sellaria.PluginTest.PluginTestOutputer");
        // The Java method is looked up by name, and its return value comes back as a C# string.
        Debug.Log(PluginJavaInstance.Call<string>("Output"));

        Debug.Log("PluginTestScript - Finished()");
    }

    void Update()
    {
			
    }
    #endregion

}
