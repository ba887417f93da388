/*
 * OnClickMong shows the listUI panel at the given index, hides the rest and slides bgBar to (1.95,
 * 0). An index outside listUI hides every panel and leaves bgBar where it is.
 */
using UnityEngine;

public class ManagerOnClickUI : MonoBehaviour {

    public GameObject bgBar;
    public GameObject[] listUI;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnClickMong(int clickUI)
    {
        for (int i = 0; i < listUI.Length; i++)
        {
            if (clickUI == i)
            {
                iTween.MoveTo(bgBar, iTween.Hash("position", new Vector3(1.95f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
                listUI[i].SetActive(true);
            }
            else
            {
                listUI[i].SetActive(false);
            }
        }
    }
}
