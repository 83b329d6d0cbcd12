/*
 * Shows a timed loading screen. Awake hides three objects, and Update counts timeLeft down from
 * 10, shows s1, s2 and s3 as it passes set marks, and starts one coroutine. That coroutine waits
 * 10 seconds, then loads asynchronously either 1.Shoot Demo, until GameStart is 1, or the build
 * index in scene.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene_main : MonoBehaviour
{
    private AsyncOperation async;
    [SerializeField]
    private int scene;
    float timeLeft = 10.0f;


    private bool loadScene = false;
    public GameObject s1;
    public GameObject  s2;
    public GameObject s3;
    int adcount;
    void Awake()
    {
        s1.SetActive(false); 
        s2.SetActive(false);
        s3.SetActive(false);
       
    }
    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (!loadScene)
        {

            // Setting the flag before starting the coroutine means the load starts only once.
            loadScene = true;
            StartCoroutine(LoadNewScene());

        }

        // The cast truncates, so s1 appears once timeLeft drops below 8.0, about 2 seconds in, s2
        // below 5.0 and s3 below 2.0. All three then stay active.
        if ((int)timeLeft < 8)
        {
            s1.SetActive( true); 
            
        }
        if ((int)timeLeft < 5)
        {
            s2.SetActive( true);
        
        }
        if ((int)timeLeft < 2)
        {
            s3.SetActive(true);
           
        }
        if ((int)timeLeft >= 1)
        {
            
           
        }
        if ((int)timeLeft >= 2)
        {
          
        }
        if ((int)timeLeft >= 3)
        {
            
        }
        if ((int)timeLeft >= 4)
        {
            
        }
        if ((int)timeLeft >= 5)
        {
           
        }
        if ((int)timeLeft >= 6)
        {
            
        }
        if ((int)timeLeft >= 7)
        {
           

        }
        if ((int)timeLeft >= 8)
        {
           

        }
        if ((int)timeLeft >= 9)
        {
          
        }

        if ((int)timeLeft >= 10)
        {
         
        }

        if ((int)timeLeft <= 5 && adcount < 1)
        {
            adcount++;

        }
        if (loadScene)
        {
            

        }
    }
    private IEnumerator LoadNewScene()
    {
        yield return new WaitForSeconds(10);
        if(PlayerPrefs.GetInt("GameStart") != 1)
        {
            async = Application.LoadLevelAsync("1.Shoot Demo");
        }
        else
        {
            async = Application.LoadLevelAsync(scene);
        }

        while (!async.isDone)
        {

            yield return null;
        }

    }
}
