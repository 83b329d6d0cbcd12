/*
 * Skin picker that shows three img sprites at a time in three Image slots and pages forward or
 * back by three. Picking one stores its index as the color preference, shows a Unity ad and loads
 * scene 2 four seconds later. counter holds the img index shown in the third slot, so the slots
 * hold counter-2, counter-1 and counter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class changeskin : MonoBehaviour
{
    public Sprite[] img;
    public GameObject[] images;
    public static int flag;
    public GameObject loadingsecene;
    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        images [0].GetComponent<Image> ().sprite =img[0];
        images[1].GetComponent<Image> ().sprite =img[1];
        images[2].GetComponent<Image> ().sprite =img[2];
        PlayerPrefs.SetInt ("color", 0);

        counter = 2;
    }
    private int counter;
    public void next()
    {

        // From counter 2 each step adds 3 (2, 5, 8, ...), so the last step taken is from 35 to 38.
        if(counter<=35)
        {

        images [0].GetComponent<Image> ().sprite =img[counter+1];
        images[1].GetComponent<Image> ().sprite =img[counter+2];
        images[2].GetComponent<Image> ().sprite =img[counter+3];
        counter = counter + 3;
        
        }
        


    }
    public void previous()
    {


        // Mirrors next: from counter 5 the third slot gets counter-3, so the view moves back one
        // page of three.
        if(counter>=5)
        {
        images [2].GetComponent<Image> ().sprite =img[counter-3];
        images[1].GetComponent<Image> ().sprite =img[counter-4];
        images[0].GetComponent<Image> ().sprite =img[counter-5];
        counter=counter-3;
        }

    }
    // Update is called once per frame
    void Update()
    {
    
    }
    public void imgae1_click()
    {

        showloadingad();
        flag = counter - 2;
        PlayerPrefs.SetInt("color",flag);
        loadingsecene.SetActive(true);
        Invoke("loadg", 4);
    }
    public void imgae2_click()
    {
        showloadingad();
        flag = counter - 1;
        PlayerPrefs.SetInt("color",flag);
        loadingsecene.SetActive(true);

        Invoke("loadg",4);
    }
    public void imgae3_click()
    {
        showloadingad();
        flag = counter;
        PlayerPrefs.SetInt("color",flag);
        loadingsecene.SetActive(true);
        Invoke("loadg", 4);
    }
    void loadg()
    {
        Application.LoadLevel(2);
    }
	
	public void showloadingad()
	{
			Advertisement.Show();
	}
	
}
