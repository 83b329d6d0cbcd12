using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flashes the points a target gave as "+N" for a second.
/// </summary>
public class ScoreFlash : MonoBehaviour
{
    static ScoreFlash share;
    Text flash;
    float shownFor;

    void Awake()
    {
        share = this;
        flash = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (shownFor > 0)
        {
            shownFor -= Time.deltaTime;
            if (shownFor <= 0)
            {
                flash.text = string.Empty;
            }
        }
    }

    public static void Push(int points)
    {
        if (share)
        {
            share.flash.text = "+" + points;
            share.shownFor = 1f;
        }
    }
}
