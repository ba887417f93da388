/*
 * Shows one listUI panel at a time, toggles sonBong and loads scene Level6.
 */
using UnityEngine;

public class ManagerUIClick : MonoBehaviour {
	
	public GameObject[] listUI;
	public GameObject sonBong;
	
	bool check;

	void Start () {
		check = true;
	}
	
	void Update () {
	
	}

	public void ChangeUIButton(int ClickUI)
	{
		for (int i = 0; i < listUI.Length; i++) 
		{
			if(ClickUI == i)
			{
				listUI[i].SetActive(true);
			}
			else
			{
				listUI[i].SetActive(false);
			}
		}

	}
	
	/// <summary>
	/// check starts true in Start, so the first call shows sonBong and each later call flips it.
	/// </summary>
	public void ChangSonBong()
	{
		if(check)
		{
			sonBong.SetActive(true);
			check = false;
		}
		else
		{
			sonBong.SetActive(false);
			check = true;
		}
	}

	public void NextScene()
	{
		Application.LoadLevel ("Level6");
	}
}
