/*
 * Counts contacts with objects tagged "Nhen". Every fifth contact hands the touched object to
 * physics, hides its first child, spawns an effect for 5 s and destroys the object after 4 s. The
 * first three releases each reveal the next banTayNext entry, and the fourth clears drag1.check2
 * and shows banTayChiKhan.
 */
using UnityEngine;

public class LauMangNhen : MonoBehaviour {
    public GameObject[] banTayNext;
    public Dragable1 drag1;
    public GameObject banTayChiKhan;

    public GameObject effect;
    public AudioClip audioClip;

    private int dem, dem1;

    // Use this for initialization
    void Start () {
        dem = 0;
        dem1 = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Nhen")
        {
            // dem is shared by all "Nhen" objects, so hits on different ones add up toward the
            // same fifth.
            dem++;
            AudioManager.audioManager.PlaySingle(audioClip);
            if (dem == 5) {
                col.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
                dem1 ++;
                col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                GameObject nhenClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
                Destroy(nhenClone, 5f);
                if (dem1 < 4)
                {
                    // After the first release dem1 is 1, so indexes 1 to 3 are used and banTayNext
                    // needs at least four entries.
                    banTayNext[dem1].SetActive(true);
                    dem = 0;
                }
                else {
                    drag1.check2 = false;
                    banTayChiKhan.SetActive(true);
                }
                Destroy(col.gameObject, 4f);
            }
        }
    }
}
