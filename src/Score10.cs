/*
 * Awards 10 points each time something enters this trigger. It flashes the value, plays a crowd
 * clip loaded from Resources in Start, and adds to the total that the "ar" key selects.
 */
using UnityEngine;

public class Score10 : MonoBehaviour {
	AudioClip clip_one;
	AudioClip clip_two;

	public AudioSource ad;
    bool shown = false;
	public float timeLeft=3f;
	int time;
	// Use this for initialization
	void Start () {
		clip_one = Resources.Load("Sounds/crowd_goal", typeof(AudioClip)) as AudioClip;
		clip_two = Resources.Load("Sounds/crowd_out", typeof(AudioClip)) as AudioClip;

	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;
		time = (int)timeLeft;
	    
	}
	

     void OnTriggerEnter(Collider other)
    {
		ScoreFlash.Push (10);
		ad.PlayOneShot(clip_one);
		if (PlayerPrefs.GetInt ("ar") == 1){
			ArcadeMode.yourscore += 10;
		}
		else{
			TimeAttackMode.yourscore += 10;
		}

		// These checks do not depend on the "ar" branch, so in the timer or don't-miss scene two
		// totals grow: the one from that branch and the scene's own.
		if (Application.loadedLevelName == "1.Shoot _timer"){
			OnlyTimeAttack.yourscore += 10;
		}

		if (Application.loadedLevelName == "1.Shoot _dontmiss")
		{
			DontMissTimer.yourscore += 10;
		}
    }
	void OnGUI () {
	}
}
