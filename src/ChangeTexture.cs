using UnityEngine;

/// <summary>
/// Holds a target and two textures. The trigger handler does nothing yet.
/// </summary>
public class ChangeTexture : MonoBehaviour
{
    public GameObject target;
    public Texture t1;    // First Texture
    public Texture t2;    // Second Texture

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

    }
}
