using UnityEngine;

public class activegoalkeepr : MonoBehaviour {
    GameObject s2;

    // Use this for initialization
    void Start () {
        // This caches the object tagged gk. m_disable throws if none was active at Start.
        s2 = GameObject.FindGameObjectWithTag("gk");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void m_disable()
    {
        s2.SetActive(false);
    }
}
