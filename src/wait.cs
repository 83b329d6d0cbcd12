using UnityEngine;
using System.Collections;

public class wait : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(loadNextScene());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator loadNextScene()
    {

        yield return new WaitForSeconds(2);
        // This loads the next scene in build order, two seconds after the coroutine starts.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
