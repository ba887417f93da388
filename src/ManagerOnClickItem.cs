/*
 * Holds four public selectors that take an index and walk a list of objects. Each one activates
 * the entry whose index matches, deactivates every other entry and spawns effect at the origin for
 * 3 s. An index outside the list hides every entry and spawns no effect. OnClickChangeMong also
 * toggles listStyleMong at the same index, while OnClickChangMauMong and OnClickChangStyleMong
 * toggle their Dai, Vua and Ngan arrays together.
 */
using UnityEngine;

public class ManagerOnClickItem : MonoBehaviour {
    public GameObject[] listMong;
    public GameObject[] listStyleMong;
    public GameObject[] mauMongDai, mauMongVua, mauMongNgan;
    public GameObject[] styleMongDai, styleMongVua, styleMongNgan;
    public GameObject effect;
    public GameObject[] listHinhSam;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    // Hàm onClick dạng móng
    public void OnClickChangeMong(int idMong)
    {
        // listStyleMong is indexed with listMong's positions, so it must be at least as long as
        // listMong.
        for (int i = 0; i < listMong.Length; i++)
        {
            if (idMong == i)
            {
                listMong[i].SetActive(true);
                listStyleMong[i].SetActive(true);
                // Example: OnClickChangeMong(2) with four entries shows entry 2, hides 0, 1 and 3,
                // and spawns one effect.
                GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(effectClone, 3);
            }
            else
            {
                listMong[i].SetActive(false);
                listStyleMong[i].SetActive(false);
            }
        }
    }

    // Hàm onClick Mau mong
    public void OnClickChangMauMong(int idMau)
    {
        // Only mauMongDai's length drives the loop, so mauMongVua and mauMongNgan need at least as
        // many entries, with matching positions.
        for (int i = 0; i < mauMongDai.Length; i++)
        {
            if (idMau == i)
            {
                mauMongDai[i].SetActive(true);
                mauMongVua[i].SetActive(true);
                mauMongNgan[i].SetActive(true);
                GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(effectClone, 3);
            }
            else
            {
                mauMongDai[i].SetActive(false);
                mauMongVua[i].SetActive(false);
                mauMongNgan[i].SetActive(false);
            }
        }
    }

    // Hàm onClick Style móng
    public void OnClickChangStyleMong(int idStyle)
    {
        // The same alignment applies to the style arrays.
        for (int i = 0; i < styleMongDai.Length; i++)
        {
            if (idStyle == i)
            {
                styleMongDai[i].SetActive(true);
                styleMongVua[i].SetActive(true);
                styleMongNgan[i].SetActive(true);
                GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(effectClone, 3);
            }
            else
            {
                styleMongDai[i].SetActive(false);
                styleMongVua[i].SetActive(false);
                styleMongNgan[i].SetActive(false);
            }
        }
    }

    // Hàm onClick Hình Sâm
    public void OnClickChangeHinhSam(int id) {
        // Example: id 1 shows listHinhSam[1] and hides the rest, while id -1 hides them all.
        for (int i = 0; i < listHinhSam.Length; i++) {
            if (id == i) {
                listHinhSam[i].SetActive(true);
                GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(effectClone, 3);
            }
            else {
                listHinhSam[i].SetActive(false);
            }
        }
    }
}
