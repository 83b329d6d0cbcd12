using UnityEngine;

public class soundscript : MonoBehaviour
{
    public void Awake()
    {
        DontDestroyOnLoad(this);
        // The first instance persists. Any later copy found on Awake destroys its own object.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
			Destroy(gameObject);
        }

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
