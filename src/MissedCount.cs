using UnityEngine;

public class MissedCount : MonoBehaviour
{
    public AudioClip clip_two;
    public static AudioSource audioSource;
    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();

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
            DontMissTimer.GameEnd = true;
        }
        // The clip plays on every trigger entry, goal or not, from the object's own AudioSource.
        audioSource.PlayOneShot(clip_two);
    }
}
