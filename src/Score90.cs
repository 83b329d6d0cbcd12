/*
 * When something enters this trigger, it passes 90 to ScoreFlash.Push and adds 90 to ArcadeMode
 * when the "ar" preference is 1, otherwise to TimeAttackMode. It also adds 90 to the timer or
 * don't-miss totals in those two named scenes.
 */
using UnityEngine;

public class Score90 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        ScoreFlash.Push(90);
        if (PlayerPrefs.GetInt("ar") == 1)
        ArcadeMode.yourscore += 90;
        else 
        TimeAttackMode.yourscore += 90;

        if (Application.loadedLevelName == "1.Shoot _timer")
            OnlyTimeAttack.yourscore += 90;
        if (Application.loadedLevelName == "1.Shoot _dontmiss")
            DontMissTimer.yourscore += 90;
    }
}
