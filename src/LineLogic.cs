using UnityEngine;

public class LineLogic : MonoBehaviour {
    private LineRenderer lineRender;

    // Use this for initialization
    void Start () {
        lineRender = GetComponent<LineRenderer>();
    }

    // Update is called once per frame
    void Update () {

        Vector3[] points = new Vector3[2];
        points[0] = new Vector3();
        // The second point sits |parent y| above the first; a parent at y = -4 gives length 4.
        points[1] = new Vector3(0, Mathf.Abs(transform.parent.position.y));
        lineRender.SetPositions(points);
    }
}
