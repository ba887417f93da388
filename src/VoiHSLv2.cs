/*
 * While the mouse is held on this object, nuoc is shown. Each time this trigger meets an object
 * tagged Mat, matNaTayDaChet fades a little. Once its alpha reaches zero, an effect is spawned,
 * dragging is stopped, and the two item groups move into place before banTayChiXongHoi appears.
 */
using UnityEngine;
using System.Collections;

public class VoiHSLv2 : MonoBehaviour {
	public GameObject nuoc;
	public GameObject matNaTayDaChet;
	public GameObject effect;
	public GameObject groupItem1;
	public GameObject groupItem2;
	public GameObject banTayChiXongHoi;
	

	void Start () {

	}
	
	void Update () {

	}

	void OnMouseDown()
	{
		nuoc.SetActive (true);
	}
	
	void OnMouseUp()
	{
		nuoc.SetActive (false);		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
        if (col.gameObject.tag == "Mat")
        {
            Color color = matNaTayDaChet.GetComponent<SpriteRenderer>().color;
            // Alpha drops 0.01 per trigger entry, so from a full 1.0 it takes 100 entries to reach
            // 0.
            color.a -= 0.01f;
            matNaTayDaChet.GetComponent<SpriteRenderer>().color = color;
            Debug.Log(color.a);

            if (color.a <= 0)
            {

                effect = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);

                transform.GetComponent<Dragable>().check2 = false;

                StartCoroutine(DelayTime());
            }
        }
	}

	IEnumerator DelayTime()
	{
		yield return new WaitForSeconds (0.5f);
		
		iTween.MoveTo (groupItem1, iTween.Hash ("position", new Vector3 (6f, -3.2f), "time", 0.5f,
								 "easetype", iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (groupItem2, iTween.Hash ("position", new Vector3 (0f, -3.2f), "time", 0.5f,
		                                         "easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds (0.5f);
		
		banTayChiXongHoi.SetActive (true);
		
	}
}
