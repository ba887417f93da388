/*
 * Each contact with an object tagged "Tay" raises giotNuoc's alpha by 0.2. Once the alpha reaches
 * 1, banTayChiKhan is shown, dragable1.check2 is cleared and effect is spawned.
 */
using UnityEngine;

public class VoiHSLv5 : MonoBehaviour {
    public Dragable1 dragable1;
    public GameObject effect;
    public GameObject banTayChiKhan;
    public GameObject giotNuoc;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "Tay") {
            Color color = giotNuoc.GetComponent<SpriteRenderer>().color;
            color.a += 0.2f;
            giotNuoc.GetComponent<SpriteRenderer>().color = color;
            // The alpha keeps rising past 1, so every later contact passes this check and runs the
            // block again.
            if (color.a >= 1f) {
                banTayChiKhan.SetActive(true);
                dragable1.check2 = false;
                banTayChiKhan.SetActive(true);
                effect = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
            }
        }
    }
}
