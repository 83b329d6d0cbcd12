/*
 * In the scene named ModeScene, pressing Escape loads build index 1. In any other scene nothing
 * happens.
 */
using UnityEngine;

public class GameBackMenu : MonoBehaviour
{

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Application.loadedLevelName == "ModeScene")
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(1);
            }
            else
            {

            }
        }
        else
        {

        }
    }
}
