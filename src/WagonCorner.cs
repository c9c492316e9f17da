using UnityEngine;

public class WagonCorner : MonoBehaviour
{
    /// <summary>
    /// The wagon parked here; Train treats null as empty.
    /// </summary>
    public GameObject wagon;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
