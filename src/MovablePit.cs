/*
 * Captures the first active Wagon-tagged object that stays in this trigger and has not been
 * captured yet, sending it to corner. It then removes this component, so each pit captures only
 * once.
 */
using UnityEngine;

public class MovablePit : MonoBehaviour
{
    public GameObject corner;
    void OnTriggerStay2D(Collider2D other)
    {
        if (!other.gameObject.tag.Equals("Wagon"))
            return;
        DraggedWagon wagon = other.gameObject.GetComponent<DraggedWagon>();
        if (wagon == null || !wagon.active || wagon.exehused)
            return;
        wagon.collisionProcces(corner);
        GameObject.Destroy(this);
    }
}
