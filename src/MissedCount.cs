using UnityEngine;

public class MissedCount : MonoBehaviour
{
    public AudioClip clip_two;
    public static AudioSource ss;
    // Use this for initialization
    void Start()
    {
      

    }

    // Update is called once per frame
    void Update()
    {
    }
    protected void OnCollisionEnter(Collision other)
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if(!Shoot.isgoal)
        {
        }
        // The clip plays on every trigger entry, goal or not. ss is static and is never assigned
        // here.
        ss.PlayOneShot(clip_two);
    }
}
