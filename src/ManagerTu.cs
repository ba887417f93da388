/*
 * Cycles three independent sets of alternatives, each held as an array with one active member.
 * Each public method hides the current member, shows the next one (wrapping from last to first),
 * and spawns the effect at the origin, removing it after three seconds.
 */
using UnityEngine;

public class ManagerTu : MonoBehaviour
{
    public GameObject[] mauTu;
    public GameObject[] canhCua;
    public GameObject[] trangTri;
    public GameObject effect;
    // Start is called before the first frame update
    void Start()
    {
       
      
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// The first active entry found is the one advanced; if none is active, the call does nothing.
    /// For example, with three colors and index 1 active, 1 is hidden and 2 shown; with 2 active, 2
    /// is hidden and 0 shown.
    /// </summary>
    public void ChangeMauTu()
    {
        for (int i = 0; i < mauTu.Length; i++)
        {
            if (mauTu[i].activeSelf)
            {
              if (i< mauTu.Length-1)
              {

                    mauTu[i].SetActive(false);
                    mauTu[i+1].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
                    // The break stops the loop from reaching the member just activated and
                    // advancing it a second time.
                    break;
              }    
              else
              {
                    mauTu[i].SetActive(false);
                    // No break is needed here because i is already the last index; with a
                    // one-entry array, the same object is hidden and shown again, and the effect
                    // still spawns.
                    mauTu[0].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
              } 

            }

        }         
    }
    /// <summary>
    /// Same stepping as ChangeMauTu, applied to canhCua.
    /// </summary>
    public void ChangeCanhCua()
    {
        for (int i = 0; i < canhCua.Length; i++)
        {
            if (canhCua[i].activeSelf)
            {
                if (i < canhCua.Length - 1)
                {

                    canhCua[i].SetActive(false);
                    canhCua[i + 1].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
                    break;

                }
                else
                {
                    canhCua[i].SetActive(false);
                    canhCua[0].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
                }

            }

        }
    }
    /// <summary>
    /// Same stepping as ChangeMauTu, applied to trangTri.
    /// </summary>
    public void ChangeTrangTri()
    {
        for (int i = 0; i < trangTri.Length; i++)
        {
            if (trangTri[i].activeSelf)
            {
                if (i < trangTri.Length-1)
                {
                    
                    trangTri[i].SetActive(false);
                    trangTri[i + 1].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
                    break;

                }
                else
                {
                    trangTri[i].SetActive(false);
                    trangTri[0].SetActive(true);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0, 0), Quaternion.identity);
                    Destroy(effectClone, 3);
                }
            }

        }
    }
}
