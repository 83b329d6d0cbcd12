/*
 * Start reads gklevel once to pick a resistance message. Each OnGUI call then draws a full-screen
 * backdrop, a panel, a button and that message, using custom styles 4, 85, 83 and 86 of skin, so
 * the skin needs at least 87 custom styles.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoolKeeperLevelResistence : MonoBehaviour
{
    public GUISkin skin;
    public static string str = "waiting";
    int level;
    string message;
    string strv = "5";
    // Use this for initialization
    void Start()
    {
        level = PlayerPrefs.GetInt("gklevel");

        //*** GoolKeeper Modes **//
        if (level >= 0 && level < 2)
        {
            message = "Goal Keeper Resistence is Normal";
        }
        else if (level >= 2 && level <= 4)
        {
            message = "Goal Keeper Resistence is Medium";
        }
        else
        {
            message = "Goal Keeper Resistence is full";
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnGUI()
    {

        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);

        GUI.Box(new Rect(Screen.width * 0.13f, Screen.height * 0.16f, Screen.width * 0.75f, Screen.height * 0.8f), string.Empty, skin.customStyles[85]);
        if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.81f, Screen.width * 0.12f, Screen.height * 0.12f), string.Empty, skin.customStyles[83]))
        {
          
           
        }
        
        GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.28f,Screen.width * 0.55f, Screen.height *0.5f), message, skin.customStyles[86]);
        
    }
}
