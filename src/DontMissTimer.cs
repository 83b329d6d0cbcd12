/*
 * Runs the don't-miss shooting mode. Start resets the shared static counters, the g1 to g6
 * PlayerPrefs and the mode flags, and hides the p1 intro when s2 is 1. GameEnd is set from
 * outside, as MissedCount does when a trigger entry is not a goal. Update then computes the
 * success rate once, raises highDont if beaten, and fills and slides in the end panel once. The
 * Menu and Replay methods clear static state and load another scene, while GamePaused and Resume
 * slide the pause panel through TweenCall.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DontMissTimer : MonoBehaviour
{
    public GUISkin skin;
    int targetscore;
    /// <summary>
    /// These fields are static so other scripts can read and set them. Static values outlive a
    /// scene load, which is why Start zeroes them again.
    /// </summary>
    public static int yourscore;
    GameObject intro;
    /// <summary>
    /// While letdo is false and the mission is not a success, Update writes yourscore into txtScore
    /// each frame.
    /// </summary>
    public static bool letdo=true;
    public static int level;
    int time;
    public static bool GameEnd;
    bool level_cleared;
    bool level_failed;
    int y;
    bool pause;
    bool unityplay;
    bool uintyplay;
    public GameObject ObjScore;
    Text txtScore;
    string successRate;
    Text txtShoots;
    Text txtGoals;
    Text txtSuccess;
    Text txtYourScore;
    Text txtHighScore;
    public GameObject ObjShoots;
    public GameObject ObjGoals;
    public GameObject ObjSuccess;
    public GameObject ObjYourScore;
    public GameObject ObjHighScore;
    public RectTransform EndPannel;
    public RectTransform PausePannel;
    /// <summary>
    /// endPanelCount and count are instance fields, so a scene reload resets them and each run
    /// fills the panel once.
    /// </summary>
    int endPanelCount;
    int count;
    float percent;
    void Start()
    {
		unityplay = false;

		// Each Obj field must be assigned in the Inspector, or these lookups throw before any
		// reset below runs.
		txtShoots = ObjShoots.GetComponent<Text>();
		txtGoals = ObjGoals.GetComponent<Text>();
		txtHighScore = ObjHighScore.GetComponent<Text>();
		txtSuccess = ObjSuccess.GetComponent<Text>();
		txtYourScore = ObjYourScore.GetComponent<Text>();
		txtScore =ObjScore.GetComponent<Text>();

        PlayerPrefs.SetInt("g1", 0);
        PlayerPrefs.SetInt("g2", 0);
        PlayerPrefs.SetInt("g3", 0);
        PlayerPrefs.SetInt("g4", 0);
        PlayerPrefs.SetInt("g5", 0);
        PlayerPrefs.SetInt("g6", 0);

        // With s2 at 1, the p1 intro is hidden at once and letdo is false, so the score shows from
        // the first frame.
        if (PlayerPrefs.GetInt("s2") == 1)
        {
            intro = GameObject.FindGameObjectWithTag("p1");
            intro.SetActive(false);
            letdo = false;

        }
        else
        {
            letdo = true;

        }
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        yourscore = 0;

    }

    // Update is called once per frame
    void Update()
    {
        MyMenu.playbool = true;

        // count limits this block to the first ended frame. With 7 goals from 10 shots, percent is
        // 70 and successRate is "70%". With zero shots, percent is 0.
        if (GameEnd && count<1 )
        {
            percent = MyShootCalculator.shootcount>0 ? (float)Shoot.goolscored / MyShootCalculator.shootcount * 100f : 0f;
            successRate = ((int)percent).ToString()+"%";
            count++;

        }
        // Once the score passes 12000, DemoShoot.iswall is set true; nothing in this file sets it
        // back.
        if (yourscore > 12000)
        {
            DemoShoot.iswall = true;
        }
        // This block runs every frame after the end, but the comparison below stops repeated
        // rewrites of the stored high score.
        if (GameEnd && !MyGoalKeeprLevel.missionSuccess)
        {
           
            MyGoalKeeprLevel.temp2 = 0;
            // highDont only rises. With 700 stored, a score of 900 replaces it and 600 leaves it.
            if (PlayerPrefs.GetInt("highDont") < yourscore)
            {

                PlayerPrefs.SetInt("highDont", yourscore);
            }

            // endPanelCount keeps the end panel to one fill and one slide. A second slide would move
            // it another 1303 units.
            if (endPanelCount<1)
            {
                
                txtShoots.text = MyShootCalculator.shootcount.ToString();
                txtGoals.text = Shoot.goolscored.ToString();
                txtSuccess.text = successRate;
                txtYourScore.text = yourscore.ToString();
                txtHighScore.text = PlayerPrefs.GetInt("highDont").ToString();

                StartCoroutine(TweenCall("XAxis", EndPannel, -1303f, 0.8f, 0));
                endPanelCount++;
            }
            if (!unityplay)
            {
            }

        }
        if (!letdo && !MyGoalKeeprLevel.missionSuccess)
        {
            txtScore.text = yourscore.ToString();
        }
    }
    /// <summary>
    /// Unlike MenuGame, this leaves shootcount as it is.
    /// </summary>
    public void MenuPaused()
    {
        letdo = false;
        GameEnd = false;
        Application.LoadLevel("4.ShootAI");

    }
    /// <summary>
    /// Unlike Replay, this does not zero yourscore; Start zeroes it when the scene reloads.
    /// </summary>
    public void MenuReplay()
    {
        letdo = false;
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        Application.LoadLevel("1.Shoot _dontmiss");

    }
    public void MenuGame()
    {
        letdo = false;
        GameEnd = false;
        MyShootCalculator.shootcount = 0;
        Application.LoadLevel("4.ShootAI");
    }
    public void Replay()
    {
        letdo = false;
        GameEnd = false;
        yourscore = 0;
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        MyShootCalculator.shootcount = 0;

        Application.LoadLevel("1.Shoot _dontmiss");
    }
    /// <summary>
    /// This moves the panel +1303 to undo GamePaused's -1303. Each call moves from the current
    /// position, so the two calls must alternate to keep the panel in place.
    /// </summary>
    public void Resume()
    {
        letdo = false; pause = false;
        StartCoroutine(TweenCall("XAxis", PausePannel, 1303f, 0.8f, 0));

    }
    public void GamePaused()
    {
        pause = true;

        StartCoroutine(TweenCall("XAxis",PausePannel, -1303, 0.8f, 0));
    }
    /// <summary>
    /// Waits waitDelayCoroutine seconds, then, after a further tweenDelayTime, tweens obj over 0.6
    /// s to its anchored position at that moment plus tweenValue. An x of 0 with -1303 ends at
    /// -1303. Any axis name other than XAxis or YAxis does nothing.
    /// </summary>
    IEnumerator TweenCall(string XorY, RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
    {
        yield return new WaitForSeconds(waitDelayCoroutine);

        if (XorY.Equals("XAxis"))
        {
            LeanTween.moveX(obj,obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);

      }
        else if (XorY.Equals("YAxis"))
        {
            LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
        }
    }

}
