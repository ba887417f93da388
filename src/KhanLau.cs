/*
 * Each touch of a collider tagged "VetBan" plays a sound and fades every vetBan sprite by 0.1
 * alpha. Once the faded alpha drops below zero, the wipe counts as done: the effect spawns, this
 * sprite hides, and groupItem1 and groupItem2 slide so that groupItem2 lands at x 0.
 */
using UnityEngine;

public class KhanLau : MonoBehaviour
{
    public GameObject groupItem2;
    public GameObject groupItem1;
    public GameObject[] vetBan;
    public Dragable1 dragable1;
    public GameObject effect;
    public AudioClip audioClip;
    Color color;
    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
      
    }
    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag=="VetBan")
        {
            AudioManager.audioManager.PlaySingle(audioClip);
            for (int i = 0; i < vetBan.Length; i++)
            {
                color = vetBan[i].GetComponent<SpriteRenderer>().color;
     
                color.a -= 0.1f;
                vetBan[i].GetComponent<SpriteRenderer>().color = color;
            }
            // The color field holds only the last vetBan element's color, so that sprite's alpha
            // decides completion; for example, an alpha of 0.05 becomes -0.05 after one more touch
            // and passes this check.
            if (this.color.a<0)
            {
                effect = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
               
                dragable1.check2 = false;
                
                this.GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(9, -3.16f), "time", 0.5f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(groupItem2, iTween.Hash("position", new Vector3(0, -3.16f), "time", 0.5f, "easetype", iTween.EaseType.linear));

            }

           
        }
    }
}
