/*
 * Shows a standard banner at the bottom and a 3D banner at the top when the scene starts, and
 * draws a full-width Back button in the middle fifth of the screen. Pressing that button or
 * releasing Escape removes both banners and loads scene 0.
 */
using UnityEngine;
public class Banners : MonoBehaviour
{
    // Use this for initialization

    void Start()
    {

        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.STANDARD, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.TOP);

    }

    void OnGUI()
    {
        var h = Screen.height / 5;
        // h is a fifth of the screen height, so the button spans y 2h to 3h; a 1920-high screen
        // gives 768 to 1152.
        var rect = new Rect(0, 2 * h, Screen.width, h);
        var Style = new GUIStyle(GUI.skin.button); ;
        if (Screen.orientation == ScreenOrientation.Portrait)
        {
            // The font is a twelfth of the width in portrait and of the height otherwise, so 1080
            // gives 90.
            Style.fontSize = Screen.width / 12;

        }
        else
        {
            Style.fontSize = Screen.height / 12;

        }
        if (GUI.Button(rect, "Back", Style) || Input.GetKeyUp(KeyCode.Escape))
        {
            StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.TOP);
            StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);

            Application.LoadLevel(0);
        }
    }
}
