using UnityEngine;

/// <summary>
/// The kicker of the menu's live background: it takes no swipe and kicks at a random point of the
/// goal mouth when asked.
/// </summary>
public class ShootAI : Shoot
{
    public static ShootAI shareAI;
    public static int shot;
    public Transform goal;
    public float goalWidth = 7f;
    public float goalHeight = 2.4f;

    void Awake()
    {
        shareAI = this;
    }

    protected override void Swipe()
    {
    }

    public void shoot()
    {
        Vector3 target = goal.position + new Vector3(Random.Range(-goalWidth / 2, goalWidth / 2), Random.Range(0f, goalHeight), 0);
        // The ball reaches the goal half way through its flight.
        Kick((target - transform.position) / (flightTime / 2));
    }
}
