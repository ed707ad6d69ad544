/*
 * Runs a daily word challenge whose progress lives in PlayerPrefs and in static fields shared with
 * other scripts. Awake loads or seeds each saved value. Start then compares today's date with the
 * saved start date and calls ResetTime and/or OneTimePerDay, since both can change Dailychallenge
 * before the word is read. It then spawns hidden letter objects, and Update moves the next needed
 * letter into play. Collect counts down the day's DailyTarget entry, and touch advances
 * letternumber and recolors the label that CollectingStringLabel built.
 */
using UnityEngine;

public class CollectingString : MonoBehaviour 
{
	public static int letternumber=0;
	public static int Dailychallenge=0;			//day
	public static int IsCollected=0;
	public GameObject[] alphabetsprefab;
	public UILabel Collected;

	/// <summary>
	/// Indexed by Dailychallenge. Collect decrements entries in place and saves the whole array, so
	/// Awake prefers the saved copy over these literals.
	/// </summary>
	public static int[] DailyTarget=
	{
		//CollectingFood
		3,100,100,20,3,200,200,5,3,3,300,40,7,5,300,5,5,400,10,60,400,7,7,500,7,500,15,80,15,600,15,600,15,100,20,700,
		20,700,20,120,20,800,800,140,900,900,1000,1000,160
	};
	
	//CollectingPowerups
	public static int[] PowerupsTarget =	
	{
		0,6,1,2,5,6,
		1,0,3,4,1,2,
		0,4,6,3,5,1,
		0,2,6,4,5,1,
		3,6,0,2,5,1,
		3,6,4,2,0,6,
		4,1,3,2,5,6,
		1,2,1,6,1,6,
		2
	};

	//CollectingString
	public static string[] Collecting = 
	{
		"GOLD FISH","ANGEL FISH","SHARK","FLY TRAP","SEA WATER","WHALING","ANCHOR","DIVING","FISHING","BOAT","ISLAND",
		"LAGOON","GUPPY","DOG FISH","WATERWHEEL","KELP","RAINBOW","BUBBLE","WATER","STONES"
	};

	private 	float timeSinceLastSpawned;
	public 		bool Isfoodball;
	public 		GameObject Letters;
	public 		GameObject FixedAlphabet;
	private 	Vector2 objectPoolPosition = new Vector2(-15f,-25f);

	private GameObject[] instantiateletter;
	private int index=0;
	private int spacecount=0;
	/// <summary>
	/// Index 26 is the space, which Start counts but never spawns.
	/// </summary>
	private char[] alphabets = new char[]{'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z',' '};
	public static char[] split;
	private int inc;
	private int Startday = System.DateTime.Now.Day;
	private int StartMonth = System.DateTime.Now.Month;
	private int StartYear = System.DateTime.Now.Year;
	private int IsDailySuccess;

	private int LastDay;
	private int Currentday;
	
	private int CurrentMonth;
	private int CurrentYear;
	
	bool istimereset;
	private void Awake()
	{
		// Each missing key is written with the field's current value, so a first run stores
		// today's date as the start date.
		if(!PlayerPrefs.HasKey("DailyTarget"))
		{
			PlayerPrefsX.SetIntArray("DailyTarget", DailyTarget);
		}
		else
		{
			DailyTarget = PlayerPrefsX.GetIntArray("DailyTarget");
		}

		if(!PlayerPrefs.HasKey("letternumber"))
		{
			PlayerPrefs.SetInt("letternumber", letternumber);
		}
		else
		{
			letternumber = PlayerPrefs.GetInt("letternumber");
		}

		if(!PlayerPrefs.HasKey("Startday"))
		{
			PlayerPrefs.SetInt("Startday", Startday);
		}
		else
		{
			Startday = PlayerPrefs.GetInt("Startday");
		}
		
		if(!PlayerPrefs.HasKey("StartMonth"))
		{
			PlayerPrefs.SetInt("StartMonth", StartMonth);
		}
		else
		{
			StartMonth = PlayerPrefs.GetInt("StartMonth");
		}
		
		if(!PlayerPrefs.HasKey("StartYear"))
		{
			PlayerPrefs.SetInt("StartYear", StartYear);
		}
		else
		{
			StartYear = PlayerPrefs.GetInt("StartYear");
		}
		
		if(!PlayerPrefs.HasKey("LastDay"))
		{
			PlayerPrefs.SetInt("LastDay", LastDay);
		}
		else
		{
			LastDay = PlayerPrefs.GetInt("LastDay");
		}
		
		if(!PlayerPrefs.HasKey("Dailychallenge"))
		{
			PlayerPrefs.SetInt("Dailychallenge", Dailychallenge);
		}
		else
		{
			Dailychallenge = PlayerPrefs.GetInt("Dailychallenge");
		}
		
		if(!PlayerPrefs.HasKey("IsCollected"))
		{
			PlayerPrefs.SetInt("IsCollected", IsCollected);
		}
		else
		{
			IsCollected = PlayerPrefs.GetInt("IsCollected");
		}
		
		if(!PlayerPrefs.HasKey("IsDailySuccess"))
		{
			PlayerPrefs.SetInt("IsDailySuccess", IsDailySuccess);
		}
		else
		{
			IsDailySuccess = PlayerPrefs.GetInt("IsDailySuccess");
		}
	}

	void Start () 
	{
		Currentday = System.DateTime.Now.Day;
		CurrentMonth = System.DateTime.Now.Month;
		CurrentYear = System.DateTime.Now.Year;
		// Resets when the saved index no longer fits Collecting, which would otherwise fail at the
		// indexing below.
		if(Dailychallenge>=Collecting.Length)
		{
			ResetTime();
		}
		// A date before or equal to the saved start goes through ResetTime, which sets istimereset
		// so OneTimePerDay does not advance the word. A later date only advances it.
		if(CurrentYear<StartYear)
		{
			ResetTime();
			OneTimePerDay();
		}
		else if(CurrentYear==StartYear)
		{
			if(CurrentMonth<StartMonth)
			{
				ResetTime();
				OneTimePerDay();
			}else if(CurrentMonth==StartMonth)
			{
				if(Currentday==Startday)
				{
					ResetTime();
					OneTimePerDay();
				}else if(Currentday>Startday)
				{
					OneTimePerDay();
				}else if(Currentday<Startday)
				{
					ResetTime();
					OneTimePerDay();
				}
			}else if(CurrentMonth>StartMonth)
			{
				OneTimePerDay();
			}
		}else if(CurrentYear>StartYear)
		{
			OneTimePerDay();
		}
		// Collecting is static, so uppercasing here and removing spaces below change the shared
		// array for the session.
		Collecting[Dailychallenge]=Collecting[Dailychallenge].ToUpper();
		split  = new char[Collecting[Dailychallenge].Length];
		split=Collecting[Dailychallenge].ToCharArray();
		
		instantiateletter = new GameObject[split.Length];

		for (int i = 0; i < split.Length; i++) 
		{		
			for(int j=0;j<alphabets.Length;j++)
			{
				if(alphabets[j]==split[i])
				{
					index=j;
					if(index==26)
					{	
						spacecount++;
					}
					if(index<26)
					{
						instantiateletter[i] = Instantiate(alphabetsprefab[index], objectPoolPosition, Quaternion.identity);
						instantiateletter[i].transform.parent=Letters.transform;
						instantiateletter[i].transform.name=split[i].ToString();
					}
					break;
				}
			}
		}
		
		// Keeps only spawned letters in split. For example, "GOLD FISH" spawns 8 objects from 9
		// characters, and split becomes "GOLDFISH", which matches letternumber positions.
		Collecting[Dailychallenge]=Collecting[Dailychallenge].Replace(" ", string.Empty);
		split=Collecting[Dailychallenge].ToCharArray();
	}


	// Update is called once per frame
	void Update () 
	{
		// A letter shows only when repeatingpipe.random is 3, letters remain, and the score passes
		// 20 + 20*inc, so the thresholds rise 20, 40, 60.
		timeSinceLastSpawned += Time.deltaTime;
		if(ball.isdead==false)
		if(timeSinceLastSpawned >= repeatingpipe.spawnRate)
		{
			timeSinceLastSpawned =0;
			if(repeatingpipe.random==3)
			if(letternumber<split.Length)
			if(levelstart.levelscore>(20+(20*inc)))
			{
				// Values 0 to 59 out of 0 to 99 give a 60% chance. A miss does not raise inc.
				int randomletter=Random.Range(0,100);
				if(randomletter<60)
				{
					float randomy=Random.Range(-3.5f,4);
					Letters.transform.Find(split[letternumber].ToString()).transform.position=new Vector2(5,randomy);
					inc++;
				}
			}
		}
	}
	
	void OneTimePerDay()
	{
		// Only on a new calendar day does this advance the word (wrapping 19 to 0) and clear the
		// success, collection and letter progress.
		if(LastDay!=Currentday)
		{
			if(!istimereset)
			{
				Dailychallenge+=1;
				if(Dailychallenge>=Collecting.Length)
				{
					Dailychallenge=0;
				}
				PlayerPrefs.SetInt("Dailychallenge",Dailychallenge);
			}
			IsDailySuccess=0;
			PlayerPrefs.SetInt("IsDailySuccess", IsDailySuccess);
			IsCollected = 0;
			PlayerPrefs.SetInt("IsCollected", IsCollected);
			letternumber = 0;
			PlayerPrefs.SetInt("letternumber", letternumber);
		}
		LastDay=Currentday;
		PlayerPrefs.SetInt("LastDay",LastDay);
	}

	void ResetTime()
	{
		// Restores the literal targets only when the day differs, but Dailychallenge is zeroed
		// either way.
		if(Startday!=Currentday)
		{
			IsCollected = 0;
			DailyTarget = new int[]
			{
				//CollectingFood
				3,100,100,20,3,200,200,5,3,3,300,40,7,5,300,5,5,400,10,60,400,7,7,500,7,500,15,80,15,600,15,600,15,100,20, 
				700,20,700,20,120,20,800,6,800,6,140,6,900,10,900,10,10,1000,14,1000,160,14,14,200,220,20,500,20,340,20
			};
			
			PlayerPrefsX.SetIntArray("DailyTarget", DailyTarget);
			Startday = System.DateTime.Now.Day;
			PlayerPrefs.SetInt("Startday",Startday);
		}
		
		if(StartMonth!=CurrentMonth)
		{
			StartMonth = System.DateTime.Now.Month;
			PlayerPrefs.SetInt("StartMonth",StartMonth);
		}
		
		if(StartYear!=CurrentYear)
		{
			StartYear = System.DateTime.Now.Year;
			PlayerPrefs.SetInt("StartYear",StartYear);
		}
		
		Dailychallenge = 0;
		PlayerPrefs.SetInt("Dailychallenge",Dailychallenge);
		istimereset =true;
	}
	
	public void Collect()
	{
		if(DailyTarget[Dailychallenge]>0)
		{
			// A plain pickup takes 1, a food ball 5, and a boosted food ball 10. A plain pickup
			// while boosted changes nothing. The target can go negative, for example 3 - 5 = -2,
			// and that still counts as done.
			if(!Isfoodball && !ball.IsCoinBoaster)
			{
				DailyTarget[Dailychallenge] -= 1;
			}
			else if(ball.IsCoinBoaster && Isfoodball)
			{
				DailyTarget[Dailychallenge] -= 10;
			}
			else if(!ball.IsCoinBoaster && Isfoodball)
			{
				DailyTarget[Dailychallenge] -= 5;
			}
			
			PlayerPrefsX.SetIntArray("DailyTarget", DailyTarget);
		}
		
		if(IsCollected==0 && DailyTarget[Dailychallenge]<=0)
		{
			IsCollected = 1;
			PlayerPrefs.SetInt("IsCollected",IsCollected);
		}
	}
	
	public void touch()
	{
		if(letternumber<split.Length)
		{
			letternumber+=1;
			PlayerPrefs.SetInt("letternumber",letternumber);
			
			if(letternumber>0)
			{
				// The name Letter_n matches the labels that CollectingStringLabel creates, so the
				// letter just collected turns orange.
				FixedAlphabet.transform.Find("Letter_"+(letternumber-1).ToString()).GetComponent<UILabel>().color=new Color32(227,110,46,255);
			}
		}
	}
}
