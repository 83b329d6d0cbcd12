using UnityEngine;

/// <summary>
/// The computer keeper: while enabled it moves sideways toward the ball, faster at a higher level.
/// </summary>
public class GoalKeeper : MonoBehaviour
{
    public Transform ball;
    // Sideways speed at level 0; each level adds as much again.
    public float speed = 1f;

    // Update is called once per frame
    void Update()
    {
        int level = GoalKeeperLevel.share ? GoalKeeperLevel.share.level : 0;
        Vector3 target = new Vector3(ball.position.x, transform.position.y, transform.position.z);
        transform.position = Vector3.MoveTowards(transform.position, target, speed * (1 + level) * Time.deltaTime);
    }
}
