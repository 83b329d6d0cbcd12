using UnityEngine;

public class livemenu : MonoBehaviour
{
	public GameObject gk;
    // Use this for initialization
	void Awake()
	{
		Shoot.EventDidPrepareNewTurn += OnNewTurn;
	}
    // Update is called once per frame
    void Update()
    {
		// Forces the player into the keeper role every frame.
		gamecontroller.isgoalkeeper = true;
		gamecontroller.isshooter = false;
		gk.SetActive(false);
    }
    void OnNewTurn()
    {
		// Drops pending tasks first, so only one AI shot is queued per turn. It fires 2 seconds
		// later.
		RunAfter.removeTasks(this.gameObject);
		RunAfter.runAfter(this.gameObject, delegate()
		{
			ShootAI.shareAI.shoot();
		}, 2.0f);
		
	}
}
