/*
 * Lets the player host an online match. Start makes sure the NetworkManager singleton has a
 * matchmaker, SetRoomName stores the typed name, and CreateRoom starts the scene's net game, hides
 * the create button, then after a short delay asks the matchmaker to create the match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking.Match;
using UnityEngine.Networking;

public class HostGame : MonoBehaviour
{
    public InputField roomNameInput;
    public GameObject CreateButton;
    private SceneController tsc;

    private string roomName;
    private NetworkManager networkManager;

    [SerializeField]
    private uint roomSize = 6;

    // Start is called before the first frame update
    void Start()
    {
        tsc = FindObjectOfType<SceneController>();
        networkManager = NetworkManager.singleton;
        if (networkManager.matchMaker == null)
        {
            networkManager.StartMatchMaker();
        }

    }
    public void SetRoomName(string _name)
    {
        // The argument is overwritten with roomNameInput's text, so roomName always comes from the
        // input field.
        _name = roomNameInput.text;
        roomName = _name;

    }
    public void SetCreateButton()
    {
        CreateButton.SetActive(true);
    }
    public void CreateRoom()
    {
        tsc = FindObjectOfType<SceneController>();
        tsc.createNetGame = true;
        tsc.StartNetGame();
        CreateButton.SetActive(false);
        StartCoroutine(CreateMatchAfterDelay());
    }
    IEnumerator CreateMatchAfterDelay()
    {
        yield return new WaitForSeconds(1.5f);
        // Creates an advertised match with roomSize slots (6 unless set in the Inspector), no
        // password and empty client addresses. It uses whatever name SetRoomName last stored, and
        // NetworkManager.OnMatchCreate handles the reply.
        networkManager.matchMaker.CreateMatch(roomName, roomSize, true, string.Empty, string.Empty, string.Empty, 0, 0, networkManager.OnMatchCreate);
    }
    public int DeliveryHealth = 100;
}
