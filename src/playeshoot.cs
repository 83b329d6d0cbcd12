using UnityEngine;

/// <summary>
/// Plays the player's kick once for each raise of kickme.
/// </summary>
public class playeshoot : MonoBehaviour
{
	
    // Use this for initialization
	private Animation kickanim;
	public static bool kickme;
	public Transform player;
	
    void Start()
    {
        kickanim = GetComponent<Animation>();
		kickanim.Play("rest");
		// Snaps to the player's spot once at startup.
		transform.position = player.position;
    }
	
    // Update is called once per frame
    void Update()
    {
		if(kickme)
		{
			kickanim.Play("saque_esquina");
			kickme = false;
		}
        
    }
}
