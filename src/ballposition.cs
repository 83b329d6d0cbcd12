using UnityEngine;
using System.Collections;

/// <summary>
/// The shootout's ball. Each request (isshooter for the player's kick, iskeeper for the opponent's)
/// takes one kick from the spot, and 2 s after the kick books it in gamecontroller's counters.
/// </summary>
public class ballposition : MonoBehaviour
{
	public static bool isshooter;
	public static bool iskeeper;
	public Transform spot;
	public Transform goal;
	public goalkeeperai keeper;
	// Ball speed at a full power bar.
	public float power = 30f;
	public float goalWidth = 7f;
	public float goalHeight = 2.4f;
	private Rigidbody body;
	private bool busy;
	private bool placed;

	// Use this for initialization
	void Start()
	{
		body = GetComponent<Rigidbody>();
	}

	// Update is called once per frame
	void Update()
	{
		if(busy)
		{
			return;
		}
		if(isshooter)
		{
			if(!placed)
			{
				Place();
				placed = true;
				// A tap made before the ball was placed belongs to no sweep of this kick.
				speeder.ishotplayed = false;
				gamecontroller.ishotplayed = false;
			}
			// The power-bar tap or the shoot button takes the kick.
			if(speeder.ishotplayed || gamecontroller.ishotplayed)
			{
				isshooter = false;
				placed = false;
				speeder.ishotplayed = false;
				gamecontroller.ishotplayed = false;
				playeshoot.kickme = true;
				body.velocity = (goal.position - transform.position).normalized * (power * speeder.speedhit);
				StartCoroutine(book(true));
			}
		}
		else if(iskeeper)
		{
			iskeeper = false;
			Place();
			keeper.onher();
			StartCoroutine(opponentkick());
		}
	}

	void Place()
	{
		transform.position = spot.position;
		body.velocity = Vector3.zero;
	}

	private IEnumerator opponentkick()
	{
		busy = true;
		yield return new WaitForSeconds(2);
		opponentplayer.kickopo = true;
		Vector3 target = goal.position + new Vector3(Random.Range(-goalWidth / 2, goalWidth / 2), Random.Range(0f, goalHeight), 0);
		body.velocity = (target - transform.position).normalized * power;
		StartCoroutine(book(false));
	}

	/// <summary>
	/// The net's trigger has set Shoot.isgoal on a goal. Under five kicks the same side kicks again.
	/// </summary>
	private IEnumerator book(bool player)
	{
		busy = true;
		yield return new WaitForSeconds(2);
		if(player)
		{
			if(Shoot.isgoal)
			{
				gamecontroller.goals[gamecontroller.plkick] = 1;
				gamecontroller.playerscorer++;
			}
			gamecontroller.plkick++;
		}
		else
		{
			if(Shoot.isgoal)
			{
				gamecontroller.aigoals[gamecontroller.aikick] = 1;
				gamecontroller.aiscorer++;
			}
			gamecontroller.aikick++;
		}
		Shoot.isgoal = false;
		Shoot.isscored = false;
		busy = false;
		if(player && gamecontroller.plkick < 5)
		{
			isshooter = true;
			speeder.isrunning = true;
		}
		else if(!player && gamecontroller.aikick < 5)
		{
			iskeeper = true;
		}
	}
}
