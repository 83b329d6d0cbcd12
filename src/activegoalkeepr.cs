using UnityEngine;

public class activegoalkeepr : MonoBehaviour {
    GameObject keeper;

    // Use this for initialization
    void Start () {
        // This caches the object tagged gk. m_disable throws if none was active at Start.
        keeper = GameObject.FindGameObjectWithTag("gk");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void m_disable()
    {
        keeper.SetActive(false);
    }
}
