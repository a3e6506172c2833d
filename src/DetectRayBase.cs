/*
 * Does the same trigger handling as DetectRay but cannot create blocks. It records its parent
 * block at Start. When a SolidBlock collider enters, it clears CanAccess, hides its mesh and
 * stores that collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectRayBase : MonoBehaviour
{

    public GameObject AttachedParent;
    public string Side = "";
    public bool CanAccess = true;
    public Collider other;
    public bool ImHit = false;


    // Use this for initialization
    void Start()
    {
        
        AttachedParent = this.transform.parent.gameObject; //skip root
        
    }

    void OnTriggerEnter(Collider thing)
    {

        if (thing.tag=="SolidBlock")
        {
            
            Debug.Log("OnTop");
            CanAccess = false;
            this.GetComponent<MeshRenderer>().enabled = false;
            other = thing;
   
            
        }


    }
}
