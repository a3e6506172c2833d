/*
 * Each frame, casts a ray from the centre of the screen through the attached Camera, limited to
 * the Earthy layers. ProcessRayHit writes the hit's parent and collider names into Globals, shows
 * the face marker under the centre and hides the markers of the block and face hit before. The
 * last face marker hit, CurrentHit, is the target for pending Globals.Add and Globals.Delete
 * requests. Add places the chosen block next to the hit block on that face's side; Delete destroys
 * the face's parent block unless that block is tagged NoKill. PreviousParent and PreviousChild are
 * names that are looked up again with GameObject.Find.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShootRayCast : MonoBehaviour
{
    /// <summary>
    /// These copy the Globals names each frame so they can be watched in the inspector.
    /// </summary>
    public string ShowMeHit = "";
    public string ShowMeActual = "";
    public LayerMask Earthy;

    /// <summary>
    /// LastHit is used without a null check after the Find call, so this name must resolve to an
    /// active object when the hit parent next changes. The delete path resets to this same name.
    /// </summary>
    public string PreviousParent = "Square Earth Fake";
    public string PreviousChild = "Cube";
    public GameObject LastHit, LastHitChild, CurrentHitChild;
    /// <summary>
    /// This is set only when a face marker is hit and is never cleared. After the ray misses, Add
    /// and Delete still act on the last face that was hit.
    /// </summary>
    private GameObject CurrentHit;


    // Update is called once per frame
    void Update()
    {
        ShowMeHit = Globals.ObjectHitByRay;
        ShowMeActual = Globals.ActualHitName;

        //****************************** GET RAY HIT

        int Xmiddle = Screen.width / 2;
        // The division is integer division. A 1080x1920 screen gives (540, 960); odd sizes round
        // down.
        int Ymiddle = Screen.height / 2;
        Ray ray = GetComponent<Camera>().ScreenPointToRay(new Vector3(Xmiddle, Ymiddle));
        Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);    //center of screen

        RaycastHit hit;
        

        // The layer mask limits which colliders can be hit, and the cast stops at a distance of
        // 500.
        if (Physics.Raycast(ray.origin, ray.direction * 1000, out hit, 500, Earthy))
        {
            
            ProcessRayHit(hit);
        }
        //if hit a child/grandchild, add a box
        //------Make a box top

        if (Globals.Add)
        {
            // A block is placed only through a marker whose mesh is visible. If there is none,
            // Globals.Add stays true and the request waits for a later frame.
            if (CurrentHit != null)
            {
                if (CurrentHit.GetComponent<MeshRenderer>().enabled == true)
                {
                    MakeBlock();
                }
            }
        }

        
        
        //------delete a box

        if (Globals.Delete)
        {
            
            if (CurrentHit != null && CurrentHit.GetComponent<MeshRenderer>().enabled == true)
            {
                
                // Blocks tagged NoKill cannot be deleted.
                if (CurrentHit.transform.parent.gameObject.tag != "NoKill")
                {
                    Globals.Delete = false;
                    // The names are reset because the destroyed block could no longer be found by
                    // its name. The return skips the rest of this frame.
                    PreviousParent = "Square Earth Fake";
                    PreviousChild = "Cube";
                    Destroy(CurrentHit.transform.parent.gameObject);
                    return;
                }
                
            }
            
        }

        // If the current target's block is NoKill, a pending delete is dropped instead of waiting
        // for another target.
        if (CurrentHit != null)
        {
            if (CurrentHit.transform.parent.gameObject.tag=="NoKill")
            {
                Globals.Delete = false;
            }
        }
    }

    void ProcessRayHit(RaycastHit hit)
    {
        //------Processes a RayCast Hit.
        
        Collider other = hit.collider;

        // A collider with no parent leaves ObjectHitByRay at its previous value.
        if (other.transform.parent != null)
        {
            Globals.ObjectHitByRay = other.transform.parent.gameObject.name;
        }
        
        Globals.ActualHitName = other.gameObject.name;
        

        //------Ray Cast Hit and set CurrentHit
        
        

        if (other.gameObject.name=="Cube" || other.gameObject.name == "Cube Back" || other.gameObject.name == "Cube Front" || other.gameObject.name == "Cube Right" || other.gameObject.name == "Cube Left" || other.gameObject.name == "Cube Bottom")
        {
            
            
            // Only the six face marker names become targets. Hitting any other collider keeps the
            // previous target.
            CurrentHit = other.gameObject;
            CurrentHitChild = other.gameObject;



            

        }

        //------Turn back on the renders on only the current hit

        

        if (other.transform.parent!=null)
        {

            // Both names were assigned above in this call, so whenever the collider has a parent,
            // its mesh is shown. This holds for any such collider, not only face markers.
            if (Globals.ObjectHitByRay != null)
            {
                if (Globals.ObjectHitByRay == other.transform.parent.gameObject.name)
                {
                    if (Globals.ActualHitName == other.gameObject.name)
                    {
                        other.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }
            }
            
        }
        

        //------Turn off renders on the last hit

        if (PreviousParent != Globals.ObjectHitByRay)
        {
            // When the parent is "EarthLayer1", the previous block is left as it is and
            // PreviousParent is not updated.
            if (Globals.ObjectHitByRay != "EarthLayer1")
            {
                LastHit = GameObject.Find(PreviousParent);

                // Every child of the previous block is hidden, and each child is expected to have
                // a MeshRenderer.
                foreach (Transform child in LastHit.transform)
                {
                    child.GetComponent<MeshRenderer>().enabled = false;
                }
                PreviousParent = Globals.ObjectHitByRay;
            }
             
            
        }

        //-----Turn off renders on the last actual hit

        if (PreviousChild != Globals.ActualHitName)
        {
            // This step is skipped when the collider's name equals the recorded parent name.
            if (Globals.ActualHitName != Globals.ObjectHitByRay)
            {
                if (Globals.ObjectHitByRay != "EarthLayer1")
                {
                    // PreviousParent may have been updated just above, so this path can look for
                    // the old face name under the newly hit block, for example "Block7/Cube Left".
                    // If nothing is found, the hide is skipped.
                    LastHitChild = GameObject.Find(PreviousParent + "/" + PreviousChild);
                    if (LastHitChild!=null)
                    {
                        LastHitChild.GetComponent<MeshRenderer>().enabled = false;
                    }
                    
                    PreviousChild = Globals.ActualHitName;

                }
                
                
            }
            
        }

    }
    /// <summary>
    /// Works like DetectRay.MakeBlock, but the anchor block is CurrentHit's parent and the
    /// direction is the Side on CurrentHit's DetectRay.
    /// </summary>
    void MakeBlock()
    {
        Globals.Add = false;
        Globals.NumberAddOn = Globals.NumberAddOn + 1;
        // CurrentHit must carry a DetectRay component, or reading Side throws. A Side that matches
        // no branch still clears Add and raises the counter.
        if (CurrentHit.GetComponent<DetectRay>().Side == "Top")
        {
            GameObject newBox;
            float newPlace = 0;
            
            
            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            // Example: parent at (2, 0, 5) with Side "Top" gives a new block at (2, 1, 5).
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.y + 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newPlace, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

            
        }

        if (CurrentHit.GetComponent<DetectRay>().Side == "Bottom")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.y - 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newPlace, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (CurrentHit.GetComponent<DetectRay>().Side == "Back")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            // Back moves +1 on z: a parent at z = 5 gives a block at z = 6.
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.z + 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newBox.transform.position.y, newPlace);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (CurrentHit.GetComponent<DetectRay>().Side == "Front")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.z - 1;
            newBox.transform.position = new Vector3(newBox.transform.position.x, newBox.transform.position.y, newPlace);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (CurrentHit.GetComponent<DetectRay>().Side == "Right")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            // Right moves +1 on x and Left moves -1, so a parent at x = 2 gives 3 or 1.
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.x + 1;
            newBox.transform.position = new Vector3(newPlace, newBox.transform.position.y, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }

        if (CurrentHit.GetComponent<DetectRay>().Side == "Left")
        {
            GameObject newBox;
            float newPlace = 0;

            newBox = (GameObject)Instantiate(GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock], CurrentHit.transform.parent.gameObject.transform.position, GameObject.Find("Canvas").GetComponent<UIManager>().Blocks[Globals.ChosenBlock].transform.rotation);
            newPlace = CurrentHit.transform.parent.gameObject.transform.position.x - 1;
            newBox.transform.position = new Vector3(newPlace, newBox.transform.position.y, newBox.transform.position.z);
            newBox.gameObject.name = "Block" + Globals.NumberAddOn.ToString();

        }
    }
}
