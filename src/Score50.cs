/*
 * Awards 50 points on each trigger entry after flashing the value: to ArcadeMode when "ar" is 1,
 * else to TimeAttackMode, plus to OnlyTimeAttack or DontMissTimer in their own scenes.
 */
using UnityEngine;

public class Score50 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnTriggerEnter(Collider other)
    {
		ScoreFlash.Push (50);
		if (PlayerPrefs.GetInt ("ar") == 1)
			ArcadeMode.yourscore += 50;
		else
			TimeAttackMode.yourscore += 50;

		if (Application.loadedLevelName == "1.Shoot _timer")
		{
			OnlyTimeAttack.yourscore += 50;
		}

		if (Application.loadedLevelName == "1.Shoot _dontmiss")
		{
			DontMissTimer.yourscore += 50;
		}
    }
}
