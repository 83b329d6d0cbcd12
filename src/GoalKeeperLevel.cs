using UnityEngine;

/// <summary>
/// Keeps the computer keeper's level and stores it as "gklevel".
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
    public static GoalKeeperLevel share;
    public int level;

    void Awake()
    {
        share = this;
    }

    public void setLevel(int level)
    {
        this.level = level;
        PlayerPrefs.SetInt("gklevel", level);
    }
}
