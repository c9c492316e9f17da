using UnityEngine;

/// <summary>
/// Lets MoveTo pull the object back only while the mouse button is up.
/// </summary>
public class AutoBack : MonoBehaviour
{
    private MoveTo moveToComponent;
    // Use this for initialization
    void Start()
    {
        moveToComponent = this.GetComponent<MoveTo>();
    }

    // Update is called once per frame
    void Update()
    {
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (!mouseButtonPressed)
        {
            moveToComponent.active = true;
        }

        else moveToComponent.active = false;
    }
}
