using UnityEngine;

/// <summary>
/// Turns the camera it sits on by the mouse movement, scaled by sensitivity (set by UIManager from
/// the look slider).
/// </summary>
public class SimpleSmoothMouseLook : MonoBehaviour
{
    public Vector2 sensitivity = new Vector2(1, 1);

    // Update is called once per frame
    void Update()
    {
        // Mouse X turns about the vertical axis; Mouse Y tilts, moving up looks up.
        float turn = Input.GetAxis("Mouse X") * sensitivity.x;
        float tilt = Input.GetAxis("Mouse Y") * sensitivity.y;
        this.transform.eulerAngles = this.transform.eulerAngles + new Vector3(-tilt, turn, 0);
    }
}
