/*
 * Each frame, while the left mouse button is held over this object, calls Down on the linked Zuraw
 * component, so holding the button keeps lowering the hook.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ButtonDown : MonoBehaviour
{
    public GameObject zuraw;
    private Zuraw zurawComponent;
    // Use this for initialization
    void Start()
    {
        zurawComponent = zuraw.GetComponent<Zuraw>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A zero-length ray finds the collider lying under the cursor point.
        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
        if (hit.collider == null || hit.collider.gameObject != gameObject)
        {
            return;
        }
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (mouseButtonPressed)
        {
            zurawComponent.Down();
        }
    }
}
