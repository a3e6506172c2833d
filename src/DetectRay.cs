/*
 * Sits on a face marker that is a child of a block. At Start it records its parent block. When a
 * trigger collider tagged SolidBlock enters, it marks the face as covered, hides its mesh and
 * keeps that collider. MakeBlock places a copy of the chosen block prefab one unit away from the
 * parent block, in the direction named by Side. The prefab comes from UIManager.Blocks on the
 * Canvas object, indexed by Globals.ChosenBlock. ShootRayCast reads Side from this component to
 * place blocks the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectRay : MonoBehaviour
{

    /// <summary>
    /// Any value set here or in the inspector is replaced in Start by the actual parent.
    /// </summary>
    public GameObject AttachedParent = null;
    /// <summary>
    /// MakeBlock acts only on "Top", "Bottom", "Back", "Front", "Right" and "Left", matched
    /// exactly. Any other value spawns nothing.
    /// </summary>
    public string Side = "";
    public bool CanAccess = true;
    public Collider other;
    public bool ImHit = false;
    

    // Use this for initialization
    void Start()
    {
        
        // The marker must have a parent; on a root object transform.parent is null and this line
        // throws.
        AttachedParent = this.transform.parent.gameObject; //skip root
        
    }

    void OnTriggerEnter(Collider thing)
    {

        // The tag comparison is exact and case-sensitive.
        if (thing.tag=="SolidBlock")
        {
            
            Debug.Log("OnTop");
            // A face that touches a solid block is treated as covered. Its mesh is hidden, and
            // ShootRayCast only places or deletes through a marker whose mesh is visible.
            CanAccess = false;
            this.GetComponent<MeshRenderer>().enabled = false;
            other = thing;
   
            
        }


    }

    void MakeBlock()
    {
        // Add is cleared first, so one request makes at most one block. The counter goes up even
        // when Side matches no branch, so block names can skip numbers.
        Globals.Add = false;
        Globals.NumberAddOn = Globals.NumberAddOn + 1;
        if (Side == "Top")
        {
            GameObject newBox;
            float newPlace = 0;
            
            
            // The new block starts at the parent block's position with the prefab's own rotation,
            // then one axis is moved. Example: parent at (2, 0, 5) with Side "Top" gives a block
            // at (2, 1, 5).
            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.y + 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newPlace, newBox.transform.position.z);
            // The counter was raised above, so if NumberAddOn was 6 the new block is named
            // "Block7".
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

            
        }

        if (Side == "Bottom")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.y - 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newPlace, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        // Back moves +1 on z and Front moves -1. A parent at z = 5 gives 6 and 4.
        if (Side == "Back")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.z + 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newBox.transform.position.y, newPlace);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (Side == "Front")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.z - 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newBox.transform.position.y, newPlace);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        // Right moves +1 on x and Left moves -1. A parent at x = 2 gives 3 and 1.
        if (Side == "Right")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.x + 1;
            newBox.transform.position = new Vector3(newPlace, newBox.transform.position.y, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (Side == "Left")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], this.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = this.transform.parent.gameObject.transform.position.x - 1;
            newBox.transform.position = new Vector3(newPlace, newBox.transform.position.y, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }
    }
}
