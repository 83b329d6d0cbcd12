/*
 * Counts each shot once when something enters this trigger, using the static counted flag it sets.
 * In the demo scene it also raises TutorialScript's isYes and isclick.
 */
using UnityEngine;

public class MyShootCalculator : MonoBehaviour {

    public static int shootcount;
    public static bool counted = false;
    TutorialScript ss;    
    // Use this for initialization
	void Start () 
	{
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (!counted)
        {
            shootcount++;
			if(Application.loadedLevelName=="1.Shoot Demo")
			{
				TutorialScript.isYes=true;
				TutorialScript.isclick=true;
			}
            counted = true;
        }
    }
}
