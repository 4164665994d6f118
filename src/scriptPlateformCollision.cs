/*
 * On start, makes physics ignore contacts between the object named Player and this object's
 * collider.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPlateformCollision : MonoBehaviour
{
    public GameObject Player;

    public GameObject PlayerTriggerTouch;

    public void Start()
    {
        Player = GameObject.Find("Player");
        PlayerTriggerTouch = GameObject.Find("PlayerTriggerTouch");
        Physics.IgnoreCollision(Player.transform.collider, collider, true);
    }
}
