/*
 * Runs the country picker and starts the chosen mode. Two PlayerPrefs integers hold the choice.
 * "country" is the position that the arrows move and bound. "f_value" is the index that picks both
 * the country name and the button sprite from lockImgArcade. left and right step both by one, save
 * them and refresh the label. Start restores them, and OKGo resets per-mode state and loads the
 * scene that GameMode.levelname selects. Escape goes back to the "4.ShootAI" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchasingMenu : MonoBehaviour {

	public GUISkin skin;
	public GameObject ObjCountry;
	Text CountrySelect;
	public string countryname = string.Empty;
	int flag_value;
	public Sprite[] lockImgArcade;
	public Button Levelsbutton;
	// Use this for initialization
	void Start () {
		
		CountrySelect = ObjCountry.GetComponent<Text> ();
		// The saved keys outlive the scene, so the picker comes back on the last picked country.
		int j = PlayerPrefs.GetInt ("country");
		print (flag_value + "," + j + countryname);
		if (j >= 0) {
			flag_value = PlayerPrefs.GetInt ("f_value");
			countryName();
			countryFlag ();
		}	
		else
		{
			PlayerPrefs.SetInt("country",0);
			countryname = "Brazil";
			flag_value = 0;
			PlayerPrefs.SetInt("f_value",flag_value);
			countryFlag ();
			Levelsbutton.image.sprite = lockImgArcade [flag_value];


		}
		// The label is set after either branch, from whatever countryname the mapping produced.
		CountrySelect.text=countryname;
		print (flag_value + "," + j + countryname);
        
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.LoadLevel ("4.ShootAI");
		
	}
	/// <summary>
	/// Maps flag_value 0 through 38 to a display name and anything else to "NOT FOUND". The tests
	/// are not in numeric order (1 follows 4, and 10 comes before 8), but each value is tested
	/// once, so the order does not change the result.
	/// </summary>
	void countryName()
	{
		if(flag_value==0)
		{
			countryname="Brazil";
		}
		else if(flag_value==2)
		{
			countryname="Austria";
		}
		else if(flag_value==3)
		{
			countryname="Belgium";
		}
		else if(flag_value==4)
		{
			countryname="Bosnia & Herzegovina";
		}
		else if(flag_value==1)
		{
			countryname="Argentina";
		}
		else if(flag_value==5)
		{
			countryname="Chile";
		}
		else if(flag_value==6)
		{
			countryname="Colombia";
		}
		else if(flag_value==7)
		{
			countryname="Costa Rica state";
		}
		else if(flag_value==10)
		{
			countryname="Côte d'Ivoire";
		}
		else if(flag_value==8)
		{
			countryname="Croatia";
		}
		else if(flag_value==9)
		{
			countryname="Czech Republic";
		}
		else if(flag_value==11)
		{
			countryname="Denmark";
		}
		else if(flag_value==12)
		{
			countryname="Ecuador";
		}
		else if(flag_value==13)
		{
			countryname="England";
		}
		else if(flag_value==14)
		{
			countryname="France";
		}
		else if(flag_value==15)
		{
			countryname="Germany";
		}
		else if(flag_value==16)
		{
			countryname="Ghana";
		}
		else if(flag_value==17)
		{
			countryname="Greece";
		}
		else if(flag_value==18)
		{
			countryname="Guinea";
		}
		else if(flag_value==19)
		{
			countryname="Hungary";
		}
		else if(flag_value==20)
		{
			countryname="Iran";
		}
		else if(flag_value==21)
		{
			countryname="Iraq";
		}
		else if(flag_value==22)
		{
			countryname="Italy";
		}
		else if(flag_value==23)
		{
			countryname="Mexico";
		}
		else if(flag_value==24)
		{
			countryname="Netherlands";
		}
		else if(flag_value==25)
		{
			countryname="Paraguay";
		}
		else if(flag_value==26)
		{
			countryname="Poland";
		}
		else if(flag_value==27)
		{
			countryname="Portugal";
		}
		else if(flag_value==28)
		{
			countryname="Romania";
		}
		else if(flag_value==29)
		{
			countryname="Russia";
		}
		else if(flag_value==30)
		{
			countryname="Senegal";
		}
		else if(flag_value==31)
		{
			countryname="Slovakia";
		}
		else if(flag_value==32)
		{
			countryname="Spain";
		}
		else if(flag_value==33)
		{
			countryname="Sweden";
		}
		else if(flag_value==34)
		{
			countryname="Switzerland";
		}
		else if(flag_value==35)
		{
			countryname="Turkey";
		}
		else if(flag_value==36)
		{
			countryname="Ukraine";
		}
		else if(flag_value==37)
		{
			countryname="Uruguay";
		}
		else if(flag_value==38)
		{
			countryname="USA";
		}
		else
		{
			countryname="NOT FOUND";
		}	
	}
	/// <summary>
	/// Repeats the same name mapping, then sets the level button's sprite from lockImgArcade at
	/// flag_value, so the array is indexed by the same number as the names.
	/// </summary>
	void countryFlag()
	{
		if(flag_value==0)
		{
			countryname="Brazil";
		}
		else if(flag_value==2)
		{
			countryname="Austria";
		}
		else if(flag_value==3)
		{
			countryname="Belgium";
		}
		else if(flag_value==4)
		{
			countryname="Bosnia & Herzegovina";
		}
		else if(flag_value==1)
		{
			countryname="Argentina";
		}
		else if(flag_value==5)
		{
			countryname="Chile";
		}
		else if(flag_value==6)
		{
			countryname="Colombia";
		}
		else if(flag_value==7)
		{
			countryname="Costa Rica state";
		}
		else if(flag_value==10)
		{
			countryname="Côte d'Ivoire";
		}
		else if(flag_value==8)
		{
			countryname="Croatia";
		}
		else if(flag_value==9)
		{
			countryname="Czech Republic";
		}
		else if(flag_value==11)
		{
			countryname="Denmark";
		}
		else if(flag_value==12)
		{
			countryname="Ecuador";
		}
		else if(flag_value==13)
		{
			countryname="England";
		}
		else if(flag_value==14)
		{
			countryname="France";
		}
		else if(flag_value==15)
		{
			countryname="Germany";
		}
		else if(flag_value==16)
		{
			countryname="Ghana";
		}
		else if(flag_value==17)
		{
			countryname="Greece";
		}
		else if(flag_value==18)
		{
			countryname="Guinea";
		}
		else if(flag_value==19)
		{
			countryname="Hungary";
		}
		else if(flag_value==20)
		{
			countryname="Iran";
		}
		else if(flag_value==21)
		{
			countryname="Iraq";
		}
		else if(flag_value==22)
		{
			countryname="Italy";
		}
		else if(flag_value==23)
		{
			countryname="Mexico";
		}
		else if(flag_value==24)
		{
			countryname="Netherlands";
		}
		else if(flag_value==25)
		{
			countryname="Paraguay";
		}
		else if(flag_value==26)
		{
			countryname="Poland";
		}
		else if(flag_value==27)
		{
			countryname="Portugal";
		}
		else if(flag_value==28)
		{
			countryname="Romania";
		}
		else if(flag_value==29)
		{
			countryname="Russia";
		}
		else if(flag_value==30)
		{
			countryname="Senegal";
		}
		else if(flag_value==31)
		{
			countryname="Slovakia";
		}
		else if(flag_value==32)
		{
			countryname="Spain";
		}
		else if(flag_value==33)
		{
			countryname="Sweden";
		}
		else if(flag_value==34)
		{
			countryname="Switzerland";
		}
		else if(flag_value==35)
		{
			countryname="Turkey";
		}
		else if(flag_value==36)
		{
			countryname="Ukraine";
		}
		else if(flag_value==37)
		{
			countryname="Uruguay";
		}
		else if(flag_value==38)
		{
			countryname="USA";
		}
		else
		{
			countryname="NOT FOUND";
		}
		
		Levelsbutton.image.sprite = lockImgArcade [flag_value];
	}
	public void left()
	{
		int i = PlayerPrefs.GetInt ("country");
		print (flag_value + "," + i);
		// Both counters stop at 0. From country 1 with flag 1 (Argentina), one press gives 0 and 0
		// (Brazil), and further presses change nothing.
		if (i > 0) {
			if(flag_value>0)
			{
				flag_value=flag_value-1;
			}
			i = i - 1;

			PlayerPrefs.SetInt ("country", i);
            PlayerPrefs.SetInt("f_value", flag_value);
		}
		countryName ();
		countryFlag ();
		CountrySelect.text=countryname;
		print (flag_value + "," + i + countryname);
	}
	
	public void right()
	{
		print (flag_value);
		int i = PlayerPrefs.GetInt("country");
		// Going up, both counters are bounded by 39; from 0 and 0, a press gives 1 and 1
		// (Argentina). f_value is saved only when flag_value moved, while "country" is saved on
		// every step inside the bound.
		if (i < 39) {
			i = i + 1;	
			if(flag_value<39)
			{
				flag_value=flag_value+1;
				PlayerPrefs.SetInt("f_value",flag_value);
			}
			PlayerPrefs.SetInt("country", i);
		}
		countryName ();
		countryFlag ();
		CountrySelect.text=countryname;
		print (flag_value + "," + i + countryname);
	}
	
	public void OKGo()
	{
		// The "s" key and DemoShoot.iswall are reset for every mode, even when levelname matches
		// no branch and no scene is loaded.
		PlayerPrefs.SetInt("s",0);
        DemoShoot.iswall = false;
        if (GameMode.levelname == "Timer")
        {
            // Timer mode zeroes the six gk_ keys and loads the timer scene without touching the
            // goal or shot counters; OnlyTimeAttack.Start resets those itself.
            PlayerPrefs.SetInt("gk_1", 0);
            PlayerPrefs.SetInt("gk_2", 0);
            PlayerPrefs.SetInt("gk_3", 0);
            PlayerPrefs.SetInt("gk_4", 0);
            PlayerPrefs.SetInt("gk_5", 0);
            PlayerPrefs.SetInt("gk_6", 0);
            Application.LoadLevel("1.Shoot _timer");  
        }
		else if (GameMode.levelname == "challange")
        {
			PlayerPrefs.SetInt("s",0);
			Shoot.goolscored = 0;
			MyShootCalculator.shootcount = 0;
			// Setting ar to 0 makes the Score triggers credit TimeAttackMode; the arcade branch
			// sets it to 1, so they credit ArcadeMode instead.
			PlayerPrefs.SetInt("ar",0);
             // Level reads 0 when unset, so the first challenge run starts at level 1 with a
             // target of 1200; a stored level is left as it is.
             if (PlayerPrefs.GetInt("Level") == 0)
             {
                 PlayerPrefs.SetInt("Level", 1);
                 PlayerPrefs.SetInt("TargetScore", 1200);
             }
            Application.LoadLevel("1.Shoot");
        }
        else if (GameMode.levelname == "arcade")
        {
            PlayerPrefs.SetInt("gk_1", 0);
            PlayerPrefs.SetInt("gk_2", 0);
            PlayerPrefs.SetInt("gk_3", 0);
            PlayerPrefs.SetInt("gk_4", 0);
            PlayerPrefs.SetInt("gk_5", 0);
            PlayerPrefs.SetInt("gk_6", 0);
            Shoot.goolscored = 0;
            MyShootCalculator.shootcount = 0;
            // Arcade starts with 10 chances; MyGoalKeeprLevel's arcade unlock waits for
            // Shoot.playerchances to fall below 1.
            Shoot.playerchances = 10;
			PlayerPrefs.SetInt("ar",1);
			PlayerPrefs.SetInt ("s1",0);
			print ("s1 set zero");
            // currentscore and s1 start from zero for each arcade run.
            PlayerPrefs.SetInt("currentscore", 0);
            Application.LoadLevel("1.Shoot arcade");
        }
        else if (GameMode.levelname == "dontmiss")
        {
            PlayerPrefs.SetInt("gk_1", 0);
            PlayerPrefs.SetInt("gk_2", 0);
            PlayerPrefs.SetInt("gk_3", 0);
            PlayerPrefs.SetInt("gk_4", 0);
            PlayerPrefs.SetInt("gk_5", 0);
            PlayerPrefs.SetInt("gk_6", 0);
            Shoot.goolscored = 0;
			// Don't-miss also clears "s2", and it leaves "ar" at whatever value was stored before.
			PlayerPrefs.SetInt("s",0);
			PlayerPrefs.SetInt("s2",0);
            MyShootCalculator.shootcount = 0;
            Application.LoadLevel("1.Shoot _dontmiss");
        }
        else
        {

        }
	}	
}
