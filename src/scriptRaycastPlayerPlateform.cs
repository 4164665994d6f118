/*
 * Each frame, casts an unbounded ray straight up from this object and, depending on the tag of the
 * first hit, turns off certain collisions.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptRaycastPlayerPlateform : MonoBehaviour
{
    public Transform player;

    public void Start()
    {
    }

    public void Update()
    {
        RaycastHit hitInfo;
        if (Physics.Raycast(transform.position, new Vector3(0f, 1f, 0f), out hitInfo))
        {
            float distance = hitInfo.distance;
            // Both distance bounds are exclusive, so a hit at exactly 7 or 20 units does nothing.
            // The change to layers 21 and 9 is global and is not undone here.
            if (hitInfo.transform.tag == "elevator" && distance < 20f && distance > 7f)
            {
                Physics.IgnoreLayerCollision(21, 9, true);
            }
            if (hitInfo.transform.tag == "Decor")
            {
                Physics.IgnoreCollision(hitInfo.transform.collider, player.transform.collider);
            }
            Debug.DrawLine(transform.position, hitInfo.point, Color.red);
        }
    }
}
