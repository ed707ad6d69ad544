/*
 * Update starts a coroutine each frame that shows ArrowStand_1 through ArrowStand_5 in turn, 1.4
 * seconds apart, each at Teer's local position.
 */
using UnityEngine;
using System.Collections;

public class GetPostion : MonoBehaviour 
{
	public GameObject Teer;
	public GameObject Arrow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		StartCoroutine(Get());
	}

	IEnumerator Get()
	{
		for(int i=1;i<6;i++)
		{
			yield return new WaitForSeconds(1.4f);
			Arrow.transform.Find("ArrowStand_"+i).gameObject.SetActive(true);
			Arrow.transform.Find("ArrowStand_"+i).gameObject.transform.localPosition = Teer.transform.localPosition;
		}
	}
}
