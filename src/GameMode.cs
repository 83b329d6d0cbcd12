/*
 * Drives the mode-select screen. Each frame it gives a lock sprite to, and disables, each of the
 * Arcade, Time and Don't Miss buttons whose PlayerPrefs unlock key is not 1, and Escape loads
 * 4.ShootAI. LoadScene stores the chosen name in the static levelname and opens countryselect.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameMode : MonoBehaviour
{
    public Sprite lockImgArcade;
    public Sprite lockImgTime;
    public Sprite lockImgDontMiss;

    public static string levelname=string.Empty;
    /// <summary>
    /// This array needs at least three entries, in the order arcade, timer, don't-miss, or Update
    /// throws.
    /// </summary>
    public Button[] Levelsbutton;
    public GUISkin skin;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        print(PlayerPrefs.GetInt("TargetScore"));

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("4.ShootAI");
        }


        // These checks only lock buttons. Nothing here re-enables one once its key becomes 1.
        if (PlayerPrefs.GetInt("araceunlock") != 1)
        {
            Levelsbutton[0].image.sprite = lockImgArcade;
            Levelsbutton[0].enabled = false;

        }
        if (PlayerPrefs.GetInt("timergame") != 1)
        {
            Levelsbutton[1].image.sprite = lockImgTime;
            Levelsbutton[1].enabled = false;
        }
        if (PlayerPrefs.GetInt("dontmiss") != 1)
        {
            Levelsbutton[2].image.sprite = lockImgDontMiss;
            Levelsbutton[2].enabled = false;
        }

    }
    void Awake()
    {

    }
    void OnGUI()
    {


    }
    public void LoadScene(string name)
    {
        levelname = name;
        Application.LoadLevel("countryselect");

    }
}
