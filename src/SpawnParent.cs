using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update; attaching it adds no game logic.
/// </summary>
public class SpawnParent : MonoBehaviour
{    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
