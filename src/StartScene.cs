/*
 * Draws the title menu with immediate-mode GUI: a full-screen background and three right-side
 * buttons, of which only the first acts, loading ModeScene. Pressing Escape sets exit, which swaps
 * the buttons for a dialog overlay whose own buttons either clear exit or keep it set. All
 * positions and sizes are fractions of the screen size.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{
    public GUISkin skin;
    /// <summary>
    /// Static, so it survives scene loads and the sound preferences are written only on the first
    /// Start in a run.
    /// </summary>
    public static int i = 1;
    bool exit;
    void Start()
    {
        if (i == 1)
        {
            PlayerPrefs.SetInt("SoundOn", 1);
            PlayerPrefs.SetInt("SoundOff", 0);
            i = 2;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            exit = true;
        }
    }

    void OnGUI()
    {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[0]);
        if (!exit)
        {

            // On a 1920×1080 screen this button sits at x 1440, y 540 and is 384×108 pixels.
            if (GUI.Button(new Rect(Screen.width * (0.75f), Screen.height * (0.5f), Screen.width * (0.2f), Screen.height * (0.1f)), string.Empty, skin.customStyles[1]))
            {
                Application.LoadLevel("ModeScene");
            }

            if (GUI.Button(new Rect(Screen.width * (0.75f), Screen.height * (0.65f), Screen.width * (0.2f), Screen.height * (0.1f)), string.Empty, skin.customStyles[2]))
            {

            }

            if (GUI.Button(new Rect(Screen.width * (0.75f), Screen.height * (0.8f), Screen.width * (0.2f), Screen.height * (0.1f)), string.Empty, skin.customStyles[3]))
            {

            }
        }

        else
        {
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
            // Style indices up to 25 are used, so the skin needs at least 26 custom styles.
            GUI.Box(new Rect(Screen.width * (0.1f), Screen.height * (0.1f), Screen.width * (0.8f), Screen.height * (0.7f)), string.Empty, skin.customStyles[25]);

            if (GUI.Button(new Rect(Screen.width * (0.18f), Screen.height * (0.25f), Screen.width * (0.25f), Screen.height * (0.1f)), string.Empty, skin.customStyles[23]))
            {
                exit = true;
            }

            if (GUI.Button(new Rect(Screen.width * (0.18f), Screen.height * (0.38f), Screen.width * (0.25f), Screen.height * (0.1f)), string.Empty, skin.customStyles[24]))
            {

                // Only this button clears exit and brings the menu buttons back.
                exit = false;

            }

            if (GUI.Button(new Rect(Screen.width * (0.18f), Screen.height * (0.5f), Screen.width * (0.25f), Screen.height * (0.1f)), string.Empty, skin.customStyles[2]))
            {

            }

        }
    }
}
