using UnityEngine;
using System.Collections;

public class waitMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // StartApp is initialised and an ad is requested during the 3-second wait before 4.ShootAI
        // loads.
        StartCoroutine(loadMenu());
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
	}

	// Update is called once per frame
	void Update () {
	
	}



    IEnumerator loadMenu()
    {

        yield return new WaitForSeconds(3);
        Application.LoadLevel("4.ShootAI");
    }
}
