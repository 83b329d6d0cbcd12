using UnityEngine;

public class WaitAds : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each Escape press shows a StartApp ad and then requests the next one.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
        }
    }

}
