using UnityEngine;

public class rotationscript : MonoBehaviour
{
    public float angle;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // This turns by angle degrees on every frame about the object's own forward axis, so the
        // speed depends on frame rate.
        transform.RotateAround(transform.position, transform.forward, angle);
    }
}
