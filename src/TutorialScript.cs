/*
 * Drives a tutorial overlay by switching hint objects on and off. OK shows the drag hint. A timed
 * coroutine later shows it again and, after a goal, shows the change-position control. isYes,
 * isclick and changePos are public static flags, and the counters count, gamecounter and
 * positionChange stop Update from starting the same step every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialScript : MonoBehaviour {

    public GameObject gm;
    public GameObject FottballUI;
    public GameObject HandTexture;
    public GameObject HandTexture2;
    public GameObject chnagePosition;
    public int count;
    public static bool changePos;
    public int gamecounter;
    private int positionChange;
    public static bool isclick;
    public static bool isYes = false;
    public GameObject DragImage, changeValue, PlayGame;

	// Use this for initialization
	void Start () {
        PlayGame.SetActive(false);
        count = 0;
        chnagePosition.SetActive(false);
        FottballUI.SetActive(false);
        HandTexture.SetActive(false);
        HandTexture2.SetActive(false);
        changeValue.SetActive(false);
        DragImage.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        // count lets this hiding happen once. restoreDragHint and hideChangePositionHint reset it
        // to 0.
        if (isYes && count < 1)
        {
            HandTexture.SetActive(false);
            DragImage.SetActive(false);
            count++;
        }
         else
        {

        }
        // gamecounter stops a second restoreDragHint from starting until the first one resets it.
        if (isclick && gamecounter < 1)
        {
            StartCoroutine(restoreDragHint(4));
            gamecounter++;
            isclick = false;

        }
        else
        {

        }
        print(isclick + "," + gamecounter);
        // After more than one goal, the change-position hint replaces the drag hint.
        // positionChange limits hideChangePositionHint to one run, and that run resets it after
        // 2 s.
        if (changePos && Shoot.goolscored>1 )
        {
            gamecounter++;
            HandTexture.SetActive(false);
            DragImage.SetActive(false);
            HandTexture2.SetActive(true);
            changeValue.SetActive(true);
            if(positionChange<1)
            {
                changePos = true;
                StartCoroutine(hideChangePositionHint());
                positionChange++;
            }
        }

    }

    /// <summary>
    /// Hides gm and shows the drag hint and football UI. Setting isclick makes the next Update
    /// start the four-second restoreDragHint.
    /// </summary>
    public void OK()
    {
        isclick = true;
        gm.SetActive(false);
        HandTexture.SetActive(true);
        DragImage.SetActive(true);
        FottballUI.SetActive(true);
    }


    /// <summary>
    /// After the delay it shows the drag hint again and clears the counters. Once at least one goal
    /// is scored, it also shows the change-position control and sets changePos, so Update's
    /// change-position step can run when goals exceed one.
    /// </summary>
    IEnumerator restoreDragHint(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        isYes = false;
        count = 0;
        gamecounter = 0;
        HandTexture.SetActive(true);
        DragImage.SetActive(true);
        if (Shoot.goolscored >= 1)
        {
            chnagePosition.SetActive(true);
            changePos = true;
            isclick = false;
        }

    }

    IEnumerator hideChangePositionHint( )
    {
        yield return new WaitForSeconds(2);
        isYes = false;
        count = 0;
        isclick = false;
        HandTexture2.SetActive(false);
        changeValue.SetActive(false);
        chnagePosition.SetActive(true);
        changePos = false;
        positionChange = 0;
    }

    /// <summary>
    /// This also sets isclick, so on the next frame Update starts restoreDragHint(4) in addition to
    /// the one-second call made here.
    /// </summary>
    public void resetDemo()
    {
        PlayGame.SetActive(true);
        StartCoroutine(restoreDragHint(1));
        HandTexture2.SetActive(false);
        changeValue.SetActive(false);
        chnagePosition.SetActive(false);
        count = 0;
        isclick = true;
        gamecounter = 0;
        Shoot.goolscored = 0;
    }
    

    /// <summary>
    /// Stores GameStart as 1 before loading 4.ShootAI.
    /// </summary>
    public void OKEnd()
    {
        PlayerPrefs.SetInt("GameStart", 1);
        Application.LoadLevel("4.ShootAI");
    }

}
