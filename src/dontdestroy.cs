using UnityEngine;

public class dontdestroy : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        // Survives scene loads, so this object outlives the scene.
        DontDestroyOnLoad(gameObject);
    }
    void Start()
    {
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
