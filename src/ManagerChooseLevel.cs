/*
 * Marks level-select buttons unlocked from saved progress at startup, then hides the panel unless
 * the static check flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerChooseLevel : MonoBehaviour {
	public GameObject[] btnChooseLevel;
	public static bool check;
	public GameObject panel;
	public GameObject banTaylv1;
	int maxValue = 0;
	// Use this for initialization
	void Start () {
		for (int i=2; i<12; i++)
		{
			if(PlayerPrefs.GetInt("Level"+i)==i)
			{
				maxValue=i;
				btnChooseLevel[i-2].transform.GetChild(0).gameObject.SetActive(true);
				btnChooseLevel[i-2].transform.GetChild(1).gameObject.SetActive(false);
				banTaylv1.SetActive(false);
			}
			else
			{
				
					// A miss after a hit shows child 2 on the last unlocked button and ends the
					// scan. For example, with Level2 and Level3 saved but not Level4, button 1
					// gets it. Misses before any hit keep scanning.
					if(maxValue!=0)
					{
						btnChooseLevel[maxValue-2].transform.GetChild(2).gameObject.SetActive(true);
						break;

					}
				
			}
		}
		if(!check)
		{
			panel.SetActive(false);
		}


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
