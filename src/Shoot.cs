using UnityEngine;

/// <summary>
/// The ball of the shooting scenes. A swipe on the screen kicks it, one kick a turn; when its
/// flight is over a chance is used and a new turn is prepared.
/// </summary>
public class Shoot : MonoBehaviour
{
    public static int goolscored;
    public static int playerchances;
    public static bool isgoal;
    public static bool isscored;
    public static event System.Action EventDidPrepareNewTurn;
    // Seconds a kicked ball flies before the next turn.
    public float flightTime = 3f;
    // Ball speed for each pixel of the swipe.
    public float power = 0.05f;
    protected Rigidbody ball;
    Vector3 startPosition;
    Vector3 swipeStart;
    bool swiping;
    bool kicked;
    float flight;

    // Use this for initialization
    void Start()
    {
        ball = GetComponent<Rigidbody>();
        startPosition = transform.position;
        PrepareNewTurn();
    }

    // Update is called once per frame
    void Update()
    {
        if (kicked)
        {
            flight += Time.deltaTime;
            if (flight >= flightTime)
            {
                playerchances--;
                PrepareNewTurn();
            }
        }
        else
        {
            Swipe();
        }
    }

    protected virtual void Swipe()
    {
        if (Input.GetMouseButtonDown(0))
        {
            swipeStart = Input.mousePosition;
            swiping = true;
        }
        else if (swiping && Input.GetMouseButtonUp(0))
        {
            swiping = false;
            // Sideways and up follow the swipe; its length drives the ball forward, toward the goal.
            Vector3 swipe = Input.mousePosition - swipeStart;
            Kick(new Vector3(swipe.x, swipe.y, swipe.magnitude) * power);
        }
    }

    protected void Kick(Vector3 velocity)
    {
        if (kicked)
        {
            return;
        }
        kicked = true;
        flight = 0;
        ball.velocity = velocity;
        ShootAI.shot++;
    }

    /// <summary>
    /// The ball goes back and stops, and the one-goal and one-shot guards of the turn are cleared.
    /// </summary>
    void PrepareNewTurn()
    {
        kicked = false;
        transform.position = startPosition;
        ball.velocity = Vector3.zero;
        isgoal = false;
        isscored = false;
        MyShootCalculator.counted = false;
        if (EventDidPrepareNewTurn != null)
        {
            EventDidPrepareNewTurn();
        }
    }
}
