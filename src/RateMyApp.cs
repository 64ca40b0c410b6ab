using UnityEngine;

public class RateMyApp : MonoBehaviour 
{
	#region Variables (public)
	public string				msz_AppStoreAppID;
	public bool					mb_RateAfterNumberOfStarts = true;
	public bool					mb_RateAfterNumberOfDays = true;
	public int					ms_NumberOfStarts = 5;
	public int					ms_NumberOfDays = 7;
	#endregion
	
	#region Variables (private)
	private string				msz_NumberOfStartsPrefName = "RateMyApp_StartsCount";
	private string				msz_LastPopupTimePrefName = "RateMyApp_LastPopupTime";
	#endregion
	
	#region Framework Functions
	void Start()
	{
		// Each time this component starts, the saved launch count goes up by one. The count is
		// kept across restarts until a popup resets it. The first start saves the time the days count from.
		PlayerPrefs.SetInt(msz_NumberOfStartsPrefName, PlayerPrefs.GetInt(msz_NumberOfStartsPrefName, 0) + 1);
		PlayerPrefs.SetString(msz_LastPopupTimePrefName, PlayerPrefs.GetString(msz_LastPopupTimePrefName, System.DateTime.Now.ToString()));
	}

	void Update()
	{
			
	}
	#endregion
	
	#region Core Functions
	public bool IsTimeToAskForRating()
	{
		// Either rule alone is enough, unless the user answered Yes or No. With the defaults, that
		// means after 5 starts or after 7 days.
		return PlayerPrefs.GetInt("AskForRating", 1) == 1 && (HasReachedNumberOfDays() || HasReachedNumberOfStarts());
	}
	
	bool HasReachedNumberOfStarts()
	{
		return (mb_RateAfterNumberOfStarts && PlayerPrefs.GetInt(msz_NumberOfStartsPrefName) >= ms_NumberOfStarts);
	}
	
	bool HasReachedNumberOfDays()
	{
		System.DateTime lo_TheTimeNow = System.DateTime.Now;
		// The days count from the first start, or from the last popup. With no saved time, the
		// default is now.
		System.DateTime lo_LastPopupTime = System.DateTime.Parse(PlayerPrefs.GetString(msz_LastPopupTimePrefName, lo_TheTimeNow.ToString()));
		
		return (mb_RateAfterNumberOfDays && lo_TheTimeNow.Subtract(lo_LastPopupTime).TotalDays >= ms_NumberOfDays);
	}

	//Show the ratings popup:
	public void ShowRatingPopup(string asz_Title, string asz_Message, string asz_YesString, string asz_NoString, string asz_RemindMeString)
	{		
		// Resetting both values here makes the next prompt wait for a full new interval.
		PlayerPrefs.SetString(msz_LastPopupTimePrefName, System.DateTime.Now.ToString());
		PlayerPrefs.SetInt(msz_NumberOfStartsPrefName, 0);
		
		EtceteraAndroid.askForReview(0, 0, 0, asz_Title, asz_Message,  "YOUR_ANDROID_PACKAGE_NAME");
	}
	#endregion

	#region Callback Functions
	public void OnClick(string asz_ButtonPressed)
	{
		Debug.Log(asz_ButtonPressed);
		
		switch(asz_ButtonPressed)
		{
			case "Yes":
				PlayerPrefs.SetInt("AskForRating", 0);
				break;
			case "No":
				PlayerPrefs.SetInt("AskForRating", 0);
				break;
			case "RemindMe":
				PlayerPrefs.SetInt("AskForRating", 1);
				break;
				
		}
	}
	#endregion
}
