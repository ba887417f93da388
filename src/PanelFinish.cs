/*
 * Activates sao1 and then sao2 half a second apart on Start, then sometimes sao3.
 */
using UnityEngine;
using System.Collections;

public class PanelFinish : MonoBehaviour {
	public GameObject sao3;
	public GameObject sao1;
	public GameObject sao2;
	// Use this for initialization
	void Start () {
		StartCoroutine(DelayTime());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator DelayTime()
	{
		yield return new WaitForSeconds(0.5f);
		sao1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		sao2.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		// The int overload returns 0 to 4, so values 2, 3 and 4 show sao3, a 3-in-5 chance.
		int rad =Random.Range(0,5);
		if(rad>=2)
		{
			sao3.SetActive(true);
		}
	}
}
