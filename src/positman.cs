using UnityEngine;

public class positman : MonoBehaviour
{
	public Transform ball;
    // Use this for initialization
    void Start()
    {
		// Copies the ball position once and does not follow it later.
		transform.position = ball.position;
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
