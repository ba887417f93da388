using UnityEngine;

public class ConNhen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // Removed once its y is -4 or lower.
        if (transform.position.y<=-4)
        {   
            
            Destroy(this.gameObject);
        }
    }
  
   
   
}
