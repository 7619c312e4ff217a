using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Acts on the deliveries that ButtonController counts in sendDelivery, handing each one on to the
/// WFDeliveryScore command.
/// </summary>
public class NetPlayerController : NetworkBehaviour
{
    public int sendDelivery;
    private WFDeliveryScore theDs;

    void Start()
    {
        theDs = FindObjectOfType<WFDeliveryScore>();
    }

    void Update()
    {
        if (sendDelivery >= 1)
        {
            sendDelivery -= 1;
            theDs.CmdRefreshDelivery();
        }
    }
}
