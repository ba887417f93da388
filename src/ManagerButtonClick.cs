/*
 * Switches between alternative objects in several lists. Each Click method takes an index from a
 * UI button, shows only that entry in its list and hides the rest. It then records the index in a
 * static field and spawns a short-lived effect. All eight methods share this loop and differ only
 * in which list and static field they use.
 */
using UnityEngine;

public class ManagerButtonClick : MonoBehaviour {

	public GameObject[] listToc;
	public GameObject[] listMat;
	public GameObject[] listLongMi;
	public GameObject[] listVienMat;
	public GameObject[] listMaHong;
	public GameObject[] listSon;
	public GameObject[] listLongMay;
	public GameObject effect;
	public GameObject[] listBongTai;
	
	/// <summary>
	/// These fields are static, so the chosen index is shared by every instance and outlives this
	/// object. mat, vienMat, maHong and bongTai start at 20 instead of 0 until a click sets them.
	/// </summary>
	public static int toc;
	public static int mat = 20;
	public static int longMi;
	public static int vienMat = 20;
	public static int maHong = 20;
	public static int son;
	public static int longMay;
	
	public static int bongTai = 20;

	/// <summary>
	/// Example: listToc has 4 entries and tocClick is 2. Entries 0, 1 and 3 are hidden, entry 2 is
	/// shown, toc becomes 2 and one effect is spawned. An index outside the list hides every entry,
	/// leaves toc unchanged and spawns no effect.
	/// </summary>
	public void ClickChangeToc(int tocClick)
	{
		for (int i = 0; i < listToc.Length; i++) 
		{
			if(tocClick == i)
			{
				toc = tocClick;
				listToc[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				// Each clone is destroyed after 3 seconds, so repeated clicks do not pile up
				// effects.
				Destroy(effectClone, 3);
			}
			else 
			{
				listToc[i].SetActive(false);
			}
		}
	}
	
	public void ClickChangeMat(int matClick)
	{
		for (int i = 0; i < listMat.Length; i++) 
		{
			if(matClick == i)
			{
				mat = matClick;
				listMat[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listMat[i].SetActive(false);
			}
		}
	}

	public void ClickChangeLongMi(int longMiClick)
	{
		for (int i = 0; i < listLongMi.Length; i++) 
		{
			if(longMiClick == i)
			{
				longMi = longMiClick;
				listLongMi[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listLongMi[i].SetActive(false);
			}
		}
	}
	
	public void ClickChangeVienMat(int vienMatClick)
	{
		for (int i = 0; i < listVienMat.Length; i++) 
		{
			if(vienMatClick == i)
			{
				vienMat = vienMatClick;
				listVienMat[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listVienMat[i].SetActive(false);
			}
		}
	}
	
	public void ClickChangeMaHong(int maHongClick)
	{
		for (int i = 0; i < listMaHong.Length; i++) 
		{
			if(maHongClick == i)
			{
				maHong = maHongClick;
				listMaHong[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listMaHong[i].SetActive(false);
			}
		}
	}

	public void ClickChangeSon(int sonClick)
	{
		for (int i = 0; i < listSon.Length; i++) 
		{
			if(sonClick == i)
			{
				son = sonClick;
				listSon[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listSon[i].SetActive(false);
			}
		}
	}

	public void ClickChangeLongMay(int id)
	{
		for (int i = 0; i < listLongMay.Length; i++) 
		{
			if(id == i)
			{
				longMay = id;
				listLongMay[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listLongMay[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the methods above, storing the index in bongTai.
	/// </summary>
	public void  ClickChangeBongTai(int id)
	{
		for (int i = 0; i < listBongTai.Length; i++) 
		{
			if(id == i)
			{
				bongTai = id;
				listBongTai[i].SetActive(true);
				GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
				Destroy(effectClone, 3);
			}
			else 
			{
				listBongTai[i].SetActive(false);
			}
		}
	}

}
