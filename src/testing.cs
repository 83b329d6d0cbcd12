using UnityEngine;
using UnityEngine.UI;

public class testing : MonoBehaviour
{
	public GameObject abc;
	Text tt;
    // Use this for initialization
    void Start()
    {
		// Stores the system language name under op_lng and shows it on abc.
		PlayerPrefs.SetString("op_lng",Application.systemLanguage.ToString());
		tt = abc.GetComponent<Text>();
		tt.text  = Application.systemLanguage.ToString();
		print(Application.systemLanguage.ToString());
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
