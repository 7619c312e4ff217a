/*
 * Keeps a delivery counter: the Command runs on the server, adds one, and SyncVar copies it to
 * clients.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class WFDeliveryScore : NetworkBehaviour
{
    [SyncVar]
    public int deliveryScore;
    // Use this for initialization
    void Start()
    {
    }

    [Command]
    public void CmdRefreshDelivery()
    {
        deliveryScore = deliveryScore + 1;
    }
}
