using UnityEngine;

/// <summary>
/// Shows the wall exactly while iswall is set.
/// </summary>
public class DemoShoot : MonoBehaviour
{
    public static bool iswall;
    public GameObject wall;

    // Update is called once per frame
    void Update()
    {
        wall.SetActive(iswall);
    }
}
