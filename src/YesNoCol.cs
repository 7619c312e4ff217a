/*
 * Moves any card-tagged object entering this trigger to a fixed spot, then has the shared
 * SceneController hide the board and first camera and show the tarot adventure scene, panel and
 * second camera.
 */
using Firebase.Auth;
using Firebase.Database;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class YesNoCol : MonoBehaviour
{
    SceneController tsc;

    void Start()
    {
        tsc = FindObjectOfType<SceneController>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Card")
        {
            other.gameObject.transform.position = new Vector3(0, 1.79f, -1.015f);
            // Sets tarotAdventure only when the current mini game's flag is false, and never
            // clears it here.
            if (tsc.MiniGame[tsc.miniGameint] == false)
            {
                tsc.tarotAdventure = true;
            }
            tsc.Scene1.SetActive(true);
            tsc.fortuneTeller.SetActive(true);
            tsc.Camera1.SetActive(false);
            tsc.TarotQueensText1.SetActive(false);
            tsc.Camera2.SetActive(true);
            tsc.TarotAdvPanel.SetActive(true);
            tsc.wigiBoard.SetActive(false);
        }
    }
}
