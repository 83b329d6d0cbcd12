/*
 * Hides the object tagged p1. In the four named shooting scenes it also first stores a PlayerPrefs
 * flag and clears that mode's static letdo. The mode scripts read these flags on later starts, as
 * DontMissTimer.Start does with s2.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableObject : MonoBehaviour
{

    GameObject intro;
	// Use this for initialization
	void Start ()
    {
        // m_disable uses this reference, so it has to run after Start has found the tagged object.
        intro = GameObject.FindGameObjectWithTag("p1");
        
}
	
	// Update is called once per frame
	void Update () 
    {

	}
    public void m_disable()
    {
        // Only these four scene names set a flag. Any other scene just hides intro.
        if(Application.loadedLevelName=="1.Shoot")
        {
            PlayerPrefs.SetInt("s", 1);
            TimeAttackMode.letdo = false;
        }
        else  if(Application.loadedLevelName == "1.Shoot arcade")
        {
            PlayerPrefs.SetInt("s1", 1);
            ArcadeMode.letdo = false;
        }
        else  if(Application.loadedLevelName == "1.Shoot _dontmiss")
        {
            PlayerPrefs.SetInt("s2", 1);
            DontMissTimer.letdo = false;
        }
		else  if(Application.loadedLevelName == "1.Shoot _timer")
		{
			PlayerPrefs.SetInt("s3", 1);
			OnlyTimeAttack.letdo = false;
		}
        else
        {

        }
            intro.SetActive(false);

    }
}
