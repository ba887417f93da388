/*
 * Clicking this object while its first child is visible hides that child, shows binhXit for five
 * seconds, then reveals banTayChiReLau and spawns the effect at the world origin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClickBinhXit : MonoBehaviour
{
    public GameObject binhXit;
    public GameObject banTayChiReLau;
    public GameObject effect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The collider follows the first child's visibility, so once OnMouseDown hides that child,
        // clicks stop registering from the next frame.
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            GetComponent<CircleCollider2D>().enabled = true; 
        }
        else
        {
            GetComponent<CircleCollider2D>().enabled = false; 
        }
    }
    private void OnMouseDown()
    {
      
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {

        binhXit.SetActive(true);
        yield return new WaitForSeconds(5);
        binhXit.SetActive(false);
      
        banTayChiReLau.SetActive(true);
       
        effect = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
    }

}
