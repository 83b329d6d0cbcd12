/*
 * Counts a goal when something enters this trigger: it plays the goal clip, bumps Shoot.goolscored
 * and sets both scored flags. Shoot.isscored blocks repeats until it is set false again.
 */
using UnityEngine;

public class MyNewFootbalScript : MonoBehaviour {

    public AudioClip clip_one;
    public AudioSource ad;
    TutorialScript ss;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (!Shoot.isscored)
        {
            ad.PlayOneShot(clip_one);
            Shoot.goolscored++;
			OnlyTimeAttack.MyStatus="gool scored"+Shoot.goolscored;
            Shoot.isscored = true;
            Shoot.isgoal = true;
			// Holds from the third goal on.
			if(Shoot.goolscored>2)
			{
				TutorialScript.changePos=true;
			}

        } 
    }
}
