using UnityEngine;

public class LauVetBan : MonoBehaviour {
    public GameObject vetBan;
    public Dragable1 drag1;
    public GameObject banTayNext;

    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Each touch lowers the stain's alpha by 0.1. Starting from 1, ten touches push it just
    /// below zero.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "VetBan") {
            Color color = vetBan.GetComponent<SpriteRenderer>().color;
            color.a -= 0.1f;
            vetBan.GetComponent<SpriteRenderer>().color = color;
            AudioManager.audioManager.PlaySingle(audioClip);
            if (color.a < 0f)
            {
                // Dragging stops before the stain is destroyed, so the cloth is not left active
                // for the next step.
                drag1.check2 = false;
                Destroy(col.gameObject);
                banTayNext.SetActive(true);
                // The drop effect spawns at the world origin, not at the stain.
                GameObject giot = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(giot, 5f);
            }
        }
    }
}
