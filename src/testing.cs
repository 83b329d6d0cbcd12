using UnityEngine;
using UnityEngine.UI;

public class testing : MonoBehaviour
{
	public GameObject abc;
	Text languageText;
    // Use this for initialization
    void Start()
    {
		// Stores the system language name under op_lng and shows it on abc.
		PlayerPrefs.SetString("op_lng",Application.systemLanguage.ToString());
		languageText = abc.GetComponent<Text>();
		languageText.text  = Application.systemLanguage.ToString();
		print(Application.systemLanguage.ToString());
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
