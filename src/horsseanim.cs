/*
 * Loops an Image through the tx sprites, showing one frame every speed seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class horsseanim : MonoBehaviour
{
	
	public float speed;
	public Sprite[] tx;
	private int i = 0;
	
    // Use this for initialization
    void Start()
    {
        StartCoroutine(flip());
    }

    // Update is called once per frame
    void Update()
    {
	
    }

    IEnumerator flip()
    {
        // i wraps to 0 after the last sprite, so this loop never ends on its own.
        while (i <= tx.Length)
        {
            GetComponent<Image>().sprite = tx[i];
            yield return new WaitForSeconds(speed);
			if(i!=tx.Length-1)
			{
				i++;
			}
			else
			{
				i=0;
			}

        }
    }
}
