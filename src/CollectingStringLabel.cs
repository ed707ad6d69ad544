/*
 * Lays out the day's word as a row of labels under FixedAlphabet. Letters before
 * CollectingString.letternumber use Fill and the rest use UnFill, and each is named Letter_i so
 * touch can recolor it.
 */
using UnityEngine;

public class CollectingStringLabel : MonoBehaviour 
{
	public UILabel UnFill;
	public UILabel Fill;
	UILabel[] Unfill;
	UILabel[] Filled;
	private float StartPosition;	//Alphabet print position
	public GameObject FixedAlphabet;
	private float xstart=-60f;
	private float	timeSinceLastSpawned;
	char[] split;
	int index;
	float WordLength=40f;
	int inc =1;
	void Start () 
	{
		WordLength=40f;
		// Reads the shared static word. Because CollectingString.Start strips its spaces, what
		// this sees depends on which Start runs first.
		CollectingString.Collecting[CollectingString.Dailychallenge] =CollectingString.Collecting[CollectingString.Dailychallenge].ToUpper();
        split  = new char[CollectingString.Collecting[CollectingString.Dailychallenge].Length];
		split=CollectingString.Collecting[CollectingString.Dailychallenge].ToCharArray();
		Unfill = new UILabel[split.Length];
		Filled = new UILabel[split.Length];
		
		// Letters are spaced 40 apart. With 8 letters and none collected, the start is -180 and
		// the unfilled labels run from -140 to 140. With 3 collected, the start is -140, the
		// filled labels sit at -140, -100 and -60, and the unfilled continue from -20, covering
		// the same span.
		if(CollectingString.letternumber==0)
		{
			StartPosition=(-40f)-(split.Length-1)*20;
		}else
		{
			StartPosition=(-(split.Length-1)*20);
		}
		
		for (int j = 0; j < CollectingString.letternumber; j++) 
		{
			Filled[j]= Instantiate(Fill,Vector3.zero,Quaternion.identity);
			Filled[j].transform.parent = FixedAlphabet.transform;
			Filled[j].transform.name="Letter_"+j;
			Filled[j].GetComponent<Transform>().localScale = new Vector3(1f,1f,1f);
			Filled[j].GetComponent<Transform>().localPosition = new Vector3((StartPosition+(j*WordLength)),-38f,0f);
			xstart=(StartPosition+(j*WordLength));
			Filled[j].GetComponent<UILabel>().text=split[j].ToString();
			Filled[j].transform.GetChild(0).GetComponent<UILabel>().text=split[j].ToString();
		}

		
		for (int k = CollectingString.letternumber; k < split.Length; k++) 
		{
			Unfill[k] = Instantiate(UnFill,Vector3.zero,Quaternion.identity);
			Unfill[k].transform.parent = FixedAlphabet.transform;
			Unfill[k].transform.name="Letter_"+k;
			Unfill[k].GetComponent<Transform>().localScale = new Vector3(1f,1f,1f);
			if(CollectingString.letternumber==0)
			{
				xstart=StartPosition;
			}
			Unfill[k].GetComponent<Transform>().localPosition = new Vector3(xstart+(inc*WordLength),-38f,0f);
			Unfill[k].GetComponent<UILabel>().text=split[k].ToString();
			Unfill[k].transform.GetChild(0).GetComponent<UILabel>().text=split[k].ToString();
			inc++;
		}
	}
}
