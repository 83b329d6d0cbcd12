/*
 * Main menu handlers: Start sets up ads, and the button methods open or close the selection, rate
 * and quit panels, open a store page, quit, or share on Android. Ad calls go through the
 * GoogleMobileAdsDemoScript on the object tagged ads, so that object must exist in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class mainmenu : MonoBehaviour
{
	public GameObject quitmenu;
	public GameObject ratepanel;
	public GameObject selectionpanel;
	public bool isloading;
	
    // Use this for initialization
    void Start()
    {

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		
		// With isloading false, antyad is set to 1 and a banner and an interstitial are requested;
		// a loading screen sets antyad to 0 and requests nothing.
		if(!isloading)
		{
			PlayerPrefs.SetInt("antyad", 1);
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestbanner();
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().request_inter();
		}
		else
		{
			PlayerPrefs.SetInt("antyad", 0);
		}
    }

    public void play()
    {
		selectionpanel.SetActive(true);


    }
    // Update is called once per frame
    void Update()
    {
        
    }
	public void share()
	{
		StartCoroutine(ShareAndroidText());
	}
	public void More()
	{
		 Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
    public void quitmenue()
    {
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().quitad();
       
			quitmenu.SetActive(true);
	}

	public void back()
	{
		selectionpanel.SetActive(false);
	}
    public void rate()
    {
		ratepanel.SetActive(true);

    }
    public void quit()
    {

		Application.Quit();
    }

    public void quitno()
    {
		quitmenu.SetActive(false);

    }
	
	/// <summary>
	/// Builds a plain-text ACTION_SEND intent with a subject and a store link, wraps it in a
	/// chooser titled Share Via, and starts it from Unity's current activity. AndroidJavaClass
	/// works only in an Android player.
	/// </summary>
	private IEnumerator ShareAndroidText() {
		yield return new WaitForEndOfFrame();
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Real Penalty Goal");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "https://play.google.com/store/apps/details?id=com.samplestudio.footballhero.soccergoal.kick.penalty.freegame");
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
		
		currentActivity.Call( "startActivity", jChooser);
	}
}
