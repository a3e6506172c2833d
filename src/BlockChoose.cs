using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A block-type button: BlockNumber indexes UIManager.Blocks when a block is placed.
/// </summary>
public class BlockChoose : MonoBehaviour
{
    public int BlockNumber; //set in editor
    public GameObject ControlsPanel; //set in editor
    public GameObject ChoosePanel; //set in editor

    public void SelectThisBlock()
    {
        // Stores the pick first, then swaps the chooser panel back to the controls.
        Globals.ChosenBlock = BlockNumber;
        ChoosePanel.SetActive(false);
        ControlsPanel.SetActive(true);
        
    }
}
