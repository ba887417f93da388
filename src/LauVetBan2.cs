/*
 * Each contact with an object tagged "VetBan" fades that object's own alpha by 0.1. When the alpha
 * drops below zero, the object is destroyed, an effect plays at its spot and dem advances. The
 * first cleared object reveals banTayNext[1], and the second clears drag1.check2 and shows
 * banTayChiThungRac.
 */
using UnityEngine;

public class LauVetBan2 : MonoBehaviour {
    public GameObject[] banTayNext;
    private int dem;
    public Dragable1 drag1;
    public GameObject banTayChiThungRac;

    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "VetBan") {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a -= 0.1f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;
            AudioManager.audioManager.PlaySingle(audioClip);
            if (color.a < 0f)
            {
                Destroy(col.gameObject);
                // Destroy is deferred to the end of the frame, so the object's position can still
                // be read here.
                GameObject giot = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
                Destroy(giot, 5f);
                dem++;
                if (dem < 2)
                {
                    banTayNext[dem].SetActive(true);
                }
                else {
                    drag1.check2 = false;
                    banTayChiThungRac.SetActive(true);
                }
            }
                
        }
    }
}
