/*
 * When a collider tagged Card enters this trigger, the card is moved to a fixed position,
 * tarotAdventure is switched off and SceneController's objects return from the board and main
 * scene to the menu and fortune teller.
 */
using UnityEngine;

public class NoCol : MonoBehaviour
{
    private SceneController tsc;
    void Start()
    {
        tsc = FindObjectOfType<SceneController>();
    }        
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Card")
        {
            other.gameObject.transform.position = new Vector3(0f, 1.79f, -1.015f);
            tsc.tarotAdventure = false;
            tsc.fortuneTeller.SetActive(true);
            tsc.wigiBoard.SetActive(false);            
            tsc.Scene1.SetActive(true);
            tsc.mainMenu.SetActive(true);
            tsc.mainScene.SetActive(false);
        }
    }
}
