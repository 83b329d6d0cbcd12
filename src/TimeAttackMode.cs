/*
 * Runs a timed scoring round. Each frame it counts the shared timeLeft down, shows time, target
 * and score in UI Text fields, and once time runs out marks the level cleared or failed by
 * comparing yourscore with the target. The static yourscore is raised by other scripts such as
 * Score90, and Start reloads it, the target and the level from PlayerPrefs. Button handlers save
 * the score, derive the next target with calculateScore, reset the clock with timemanage and load
 * another scene. Result and pause panels slide in and out through TweenCall.
 */
using UnityEngine.UI;
using System.Collections;
using UnityEngine;

public class TimeAttackMode : MonoBehaviour
{
    private int targetscore;
    /// <summary>
    /// Static, so it keeps its value across scene loads. timemanage resets it from the saved score,
    /// and Update counts it down in seconds.
    /// </summary>
    public static float timeLeft = 30;
    public GUISkin skin;
    /// <summary>
    /// Static so scoring scripts can add to it directly. Start reloads it from PScore, so points
    /// not saved before a reload are dropped.
    /// </summary>
    public static int yourscore;
    public static int level;
    public static int time;
    bool GameEnd;
    bool unityplay;
    /// <summary>
    /// While this is true, the countdown and result checks in Update are skipped.
    /// </summary>
    public static bool letdo = true;
    public static bool level_cleared;
    public static bool level_failed;
    bool isaddplay;
    int nextTarget;
    /// <summary>
    /// Counts result-panel slides so each panel tweens in once per scene load instead of every
    /// frame.
    /// </summary>
    int pannelCounter;
    GameObject intro, s2;

    bool pause;
    public bool counter;
    private Text textObjTime, textObjTarget, textObjScore;
    public GameObject ObjTime, ObjTarget, ObjScore;
    public bool playbool;
    private Text scene_target, scene_score, failed_score, failed_target;
    public GameObject ObjScene_target, ObjScene_score, failedScene_target, failedScene_score;
    public RectTransform SuccessPannel, PausePannel, failedpannel;

    // Use this for initialization
    void Start()
    {
        isaddplay = false;
        // The Text components are looked up once here, so every Obj field must be assigned in the
        // inspector.
        textObjTarget = ObjTarget.GetComponent<Text>();
        textObjTime = ObjTime.GetComponent<Text>();
        textObjScore = ObjScore.GetComponent<Text>();
        scene_score = ObjScene_score.GetComponent<Text>();
        scene_target = ObjScene_target.GetComponent<Text>();
        failed_score = failedScene_score.GetComponent<Text>();
        failed_target = failedScene_target.GetComponent<Text>();
        MyMenu.playbool = true;
        level_cleared = false;
        level_failed = false;

        // With "s" set to 1, the intro object tagged p1 is hidden and the clock starts at once.
        // Otherwise letdo stays true and the clock waits.
        if (PlayerPrefs.GetInt("s") == 1)
        {
            intro = GameObject.FindGameObjectWithTag("p1");
            intro.SetActive(false);
            letdo = false;

        }
        else
            letdo = true;
        // Clear the shared shot counters so this round starts from zero.
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        targetscore = PlayerPrefs.GetInt("TargetScore");
        level = PlayerPrefs.GetInt("Level");
        yourscore = PlayerPrefs.GetInt("PScore");
        // time is first set from the leftover static timeLeft, then timemanage replaces both from
        // the saved score.
        TimeAttackMode.time = (int)timeLeft;
        timemanage();

    }

    /// <summary>
    /// Awake runs before Start. It sets time from timeLeft whichever way countr is set and clears
    /// missionSuccess.
    /// </summary>
    void Awake()
    {
        GameEnd = false;
        TimeAttackMode.time = (int)timeLeft;

        if (MyGoalKeeprLevel.countr)
        {
            TimeAttackMode.time = (int)timeLeft;
        }
        else
        {
            TimeAttackMode.time = (int)timeLeft;
        }


        MyGoalKeeprLevel.missionSuccess = false;
    }


    // Update is called once per frame
    void Update()
    {
        MyMenu.playbool = true;
        if (!letdo)
        {
            // The clock runs only while unpaused. time is the truncated whole seconds, so with
            // timeLeft at 0.7 it shows 0 and the next frame takes the else branch.
            if (TimeAttackMode.time > 0 && !pause)
            {
                timeLeft -= Time.deltaTime;
                TimeAttackMode.time = (int)timeLeft;
                textObjTime.text = "" + TimeAttackMode.time;
            }

            else if (!pause)
            {

                // Set only while not paused, so pausing with the clock at zero holds the result
                // back.
                GameEnd = true;

            }

        }

        if (!letdo)
        {
            if (GameEnd == true)
            {
                // A tie counts as cleared: a score of 1600 against a target of 1600 clears. The
                // flags are re-evaluated every frame once GameEnd is set.
                if (yourscore >= targetscore)
                {
                    TimeAttackMode.level_cleared = true;
                    TimeAttackMode.level_failed = false;
                }
                else
                {

                    TimeAttackMode.level_failed = true;
                    TimeAttackMode.level_cleared = false;

                }
            }

            if (Input.GetKeyDown(KeyCode.Escape))
            {

            }

        }


        // Past 20000 points the DemoShoot flag is raised. Nothing here lowers it again.
        if (yourscore > 20000)
        {

            DemoShoot.iswall = true;

        }

        if (level_cleared)
        {

            if (pannelCounter < 1)
            {
                // Shifts the panel by -1303 on X to slide it into view.
                StartCoroutine(TweenCall("XAxis", SuccessPannel, -1303, 0.8f, 0.0f));
                pannelCounter++;
            }
            if (!isaddplay)
            {
                print("In condition AddPlay");
            }
        }


        if (level_failed)
        {

            // The failure texts are refreshed every frame while the failed state holds.
            failed_score.text = yourscore + " ";
            failed_target.text = PlayerPrefs.GetInt("TargetScore") + " ";
            if (pannelCounter < 1)
            {
                StartCoroutine(TweenCall("XAxis", failedpannel, -1303, 0.8f, 0.0f));
                pannelCounter++;
            }



        }
        // All HUD texts are rewritten every frame, so score changes made elsewhere show on the
        // next frame.
        textObjTarget.text = targetscore + " ";
        textObjScore.text = yourscore + " ";
        textObjTime.text = TimeAttackMode.time + " ";
        scene_target.text = PlayerPrefs.GetInt("TargetScore") + " ";
        scene_score.text = yourscore + " ";

    }

    /// <summary>
    /// Derives the next TargetScore from the stored target and PScore and writes it back. For a
    /// target above 3: if divisible by 3, score + 1500 (target 6, score 4000 gives 5500); if
    /// divisible by 5, score + 2200; otherwise target + 3700. Target 2 gives 3302 and target 1
    /// gives 2101. Target 3, and anything below 1 including an unset preference read as 0, gives
    /// 1600.
    /// </summary>
    void calculateScore()
    {
        int target = PlayerPrefs.GetInt("TargetScore");
        int score = PlayerPrefs.GetInt("PScore");
        if (target > 3)
        {
            if (target % 3 == 0)
            {
                nextTarget = score + 1500;
            }
            else if (target % 5 == 0)
            {
                nextTarget = score + 2200;
            }
            else if (target % 5 == 0)
            {
                nextTarget = score + 3200;
            }
            else
            {
                nextTarget = target + 3700;
            }
        }
        else if (target == 2)
        {
            print("in condition 1" + 5);
            nextTarget = target + 3300;

        }

        else if (target == 1)
        {
            print("in condition 1" + 6);
            nextTarget = target + 2100;
        }
        else
        {
            nextTarget = 1600;
        }
        PlayerPrefs.SetInt("TargetScore", nextTarget);
    }


    /// <summary>
    /// Sets timeLeft and time from the saved PScore. Up to 3000 gives 120 s, above 3000 up to 21000
    /// gives 140, up to 23000 gives 170, up to 25000 gives 190, and above 25000 gives 210. Ranges
    /// share their end points and the first match wins, so 3000 gets 120 and 25000 gets 190. It
    /// also sets countr.
    /// </summary>
    public static void timemanage()
    {
        MyGoalKeeprLevel.countr = true;
        int score = PlayerPrefs.GetInt("PScore");

        if (score <= 3000)
        {
            timeLeft = 120;
            TimeAttackMode.time = (int)timeLeft;
        }

        else if (score >= 3000 && score <= 5000)
        {
            timeLeft = 140;
            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 5000 && score <= 7000)
        {
            timeLeft = 140;
            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 7000 && score <= 9000)
        {
            timeLeft = 140;
            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 9000 && score <= 12000)
        {
            timeLeft = 140;
            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 12000 && score <= 13000)
        {
            timeLeft = 140;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 13000 && score <= 15000)
        {
            timeLeft = 140;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 15000 && score <= 17000)
        {

            // Scores above 15000 up to 17000 also call setLevel(7) on the shared GoalKeeperLevel
            // instance.
            GoalKeeperLevel.share.setLevel(7);
            timeLeft = 140;

            TimeAttackMode.time = (int)timeLeft;

        }
        else if (score >= 17000 && score <= 19000)
        {
            timeLeft = 140;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 19000 && score <= 21000)
        {
            timeLeft = 140;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 21000 && score <= 23000)
        {
            timeLeft = 170;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 23000 && score <= 25000)
        {
            timeLeft = 190;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 25000)
        {
            timeLeft = 210;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score >= 22000)
        {
            timeLeft = 240;

            TimeAttackMode.time = (int)timeLeft;
        }
        else if (score == 25000)
        {
            timeLeft = 280;

            TimeAttackMode.time = (int)timeLeft;
        }
        else
        {
            timeLeft = 300;
            TimeAttackMode.time = (int)timeLeft;
        }

    }

    /// <summary>
    /// Order matters here: PScore is saved first because calculateScore and timemanage both read
    /// it. Then the level counter goes up by one and the round scene reloads.
    /// </summary>
    public void Next()
    {
        letdo = false;
        isaddplay = false;
        PlayerPrefs.SetInt("PScore", yourscore);
        calculateScore();
        GameEnd = false;
        timemanage();
        level_cleared = false;
        int mylevel=PlayerPrefs.GetInt("Level");
        PlayerPrefs.SetInt("Level",mylevel+1);
        Application.LoadLevel("1.Shoot");
    }

    /// <summary>
    /// Same bookkeeping as Next, but it leaves for 4.ShootAI instead of reloading the round.
    /// </summary>
    public void MenuSuccess()
    {
        letdo = false;
        PlayerPrefs.SetInt("PScore", yourscore);
        calculateScore();
        GameEnd = false;
        timemanage();
        level_cleared = false;
        int mylevel=PlayerPrefs.GetInt("Level");
        PlayerPrefs.SetInt("Level",mylevel+1);
        Application.LoadLevel("4.ShootAI");
    }

    /// <summary>
    /// Saves the score but leaves TargetScore and Level unchanged, so a failed round does not
    /// advance.
    /// </summary>
    public void MenuFailed()
    {
        level_cleared = false;
        level_failed = false;
        letdo = false;
        GameEnd = false;
        level_failed = false;
        PlayerPrefs.SetInt("PScore", yourscore);
        Application.LoadLevel("4.ShootAI");
    }

    /// <summary>
    /// PScore is not saved here, so Start in the reloaded scene restores the score stored when the
    /// round began.
    /// </summary>
    public void replay()
    {
        timemanage();
        Shoot.goolscored = 0;
        timemanage();
        level_failed = false;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        Application.LoadLevel("1.Shoot");
    }

    /// <summary>
    /// Slides the pause panel back by +1303, undoing the -1303 shift from GamePaused, and lets the
    /// clock run again.
    /// </summary>
    public void Resume()
    {
        letdo = false;
        pause = false;
        StartCoroutine(TweenCall("XAxis", PausePannel, 1303, 0.8f, 0.0f));
    }

    public void GamePaused()
    {
        pause = true;
        StartCoroutine(TweenCall("XAxis", PausePannel, -1303, 0.8f, 0.0f));
    }

    /// <summary>
    /// Restarts the round from the paused state without saving the score, so the score stored at
    /// the round's start comes back.
    /// </summary>
    public void replayPaused()
    {

        letdo = false;
        GameEnd = false;
        Shoot.goolscored = 0;
        timemanage();
        MyShootCalculator.shootcount = 0;
        Application.LoadLevel("1.Shoot");
    }
    /// <summary>
    /// Leaves for 4.ShootAI without saving the score.
    /// </summary>
    public void MenuPaused()
    {

        letdo = false;
        GameEnd = false;
        level_cleared = false;
        level_failed = false;
        Application.LoadLevel("4.ShootAI");
    }

    // Tween Call
    IEnumerator TweenCall(string XorY, RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
    {
        // Waits waitDelayCoroutine seconds, then tweens the panel by tweenValue from its current
        // anchored position over a fixed 0.6 s. tweenDelayTime is LeanTween's start delay, not the
        // duration. Any axis name other than XAxis or YAxis does nothing.
        yield return new WaitForSeconds(waitDelayCoroutine);
        if (XorY.Equals("XAxis"))
        {
            LeanTween.moveX(obj, obj.anchoredPosition3D.x + tweenValue, 0.6f)
                .setEase(LeanTweenType.easeSpring)
                .setDelay(tweenDelayTime);

        }
        else if (XorY.Equals("YAxis"))
        {
            LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f)
                .setEase(LeanTweenType.easeSpring)
                .setDelay(tweenDelayTime);
        }
    }


}
