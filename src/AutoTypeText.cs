using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoTypeText : MonoBehaviour
{
    public float letterPause = 0.2f;
    public AudioClip sound;
    private string word;
    private string message;
    // Use this for initialization

    public void Start()
    {
        // The text set in the editor is captured as the message, then cleared so it can be typed
        // out letter by letter.
        word = GetComponent<Text>().text;
        GetComponent<Text>().text = string.Empty;

        // Once "s" is stored as 1, typing is skipped and the text stays empty.
        if (PlayerPrefs.GetInt("s") != 1)
        {
            StartCoroutine(TypeText());
        }
        else
        {
        }
    }
    /// <summary>
    /// Enabling the object restarts typing. The message is read from the text on the first enable
    /// only, because OnDisable empties the text.
    /// </summary>
    public void OnEnable()
    {
        if (message == null) message = GetComponent<Text>().text;
        word = message;
        GetComponent<Text>().text = string.Empty;

        if (PlayerPrefs.GetInt("s") != 1)
        {
            StartCoroutine(TypeText());
        }

    }
    public void OnDisable()
    {
        GetComponent<Text>().text = string.Empty;

    }
    IEnumerator TypeText()
    {
        foreach (char letter in word.ToCharArray())
        {
            gameObject.GetComponent<Text>().text += letter;
            // A letter sound plays only when "Music" is 0 and a clip is assigned.
            if (PlayerPrefs.GetInt("Music") == 0 && sound)
            {
                GetComponent<AudioSource>().PlayOneShot(sound);
            }
            yield return new WaitForSeconds(letterPause);
        }
    }

}
