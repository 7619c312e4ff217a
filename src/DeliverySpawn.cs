/*
 * Hooks collision entry on its object; the handler takes no action.
 */
using UnityEngine;

public class DeliverySpawn : MonoBehaviour
{
    void OnCollisionEnter(Collision other)
    {
    }
}
