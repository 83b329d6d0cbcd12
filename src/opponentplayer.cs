using UnityEngine;

/// <summary>
/// Plays the opponent's kick once each time kickopo is raised.
/// </summary>
public class opponentplayer : MonoBehaviour
{
	
    // Use this for initialization
	private Animation kickanim;
	public static bool kickopo;
	
    void Start()
    {
        kickanim = GetComponent<Animation>();
		kickanim.Play("rest");
    }
	
    // Update is called once per frame
    void Update()
    {
		if(kickopo)
		{
			kickanim.Play("saque_esquina");
			// Cleared at once, so one request plays the clip a single time.
			kickopo = false;
		}
    }
}
