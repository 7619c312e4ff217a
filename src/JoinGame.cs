/*
 * Lists online matches and joins or leaves one. RefreshRoomList asks the matchmaker for matches,
 * and OnMatchList rebuilds the on-screen list, one prefab instance per match, with JoinRoom as
 * each item's callback. JoinRoom starts the scene's net game and joins after a delay. LeaveRoom
 * waits, drops the current match connection and stops the host.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking;

public class JoinGame : MonoBehaviour
{
    private NetworkManager networkManager;
    [SerializeField]
    private GameObject roomListItemPrefab;
    [SerializeField]
    private Transform roomListParent;
    private SceneController tsc;
    private NetScoreController nsc;

    List<GameObject> roomList = new List<GameObject>();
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
    public void RefreshRoomList()
    {
        // Requests the first page of at most 20 matches, with no name filter and private matches
        // filtered out; OnMatchList receives the result.
        networkManager.matchMaker.ListMatches(0, 20, string.Empty, true, 0, 0, OnMatchList);
    }
    public void OnMatchList(bool success, string extendedInfo, List<MatchInfoSnapshot> matches)
    {
        // On a failed request the existing list is left as it was.
        if (!success)
        {
            return;
        }
        // Old items are destroyed first so a refresh never shows duplicates.
        ClearRoomList();
        Debug.Log("joining room:.");
        foreach (MatchInfoSnapshot match in matches)
        {
            GameObject _roomListItemOBJ = Instantiate(roomListItemPrefab);
            _roomListItemOBJ.transform.SetParent(roomListParent);

            RoomListItem _roomListItem = _roomListItemOBJ.GetComponent<RoomListItem>();
            if (_roomListItem != null)
            {
                // Items without a RoomListItem component stay in the list but have no join
                // callback.
                _roomListItem.Setup(match, JoinRoom);
            }
            roomList.Add(_roomListItemOBJ);
        }
    }
    void ClearRoomList()
    {
        for (int i = 0; i < roomList.Count; i++)
        {
            Destroy(roomList[i]);
        }
        roomList.Clear();
    }
    public void JoinRoom(MatchInfoSnapshot _match)
    {

            // StartNetGame runs immediately, and the 1.5 second wait before JoinMatch gives the
            // scene time to set up first.
            tsc.StartNetGame();
           StartCoroutine(JoinMatchAfterDelay(_match));
        
        
    }
    IEnumerator JoinMatchAfterDelay(MatchInfoSnapshot _match)
    {

        yield return new WaitForSeconds(1.5f);
        networkManager.matchMaker.JoinMatch(_match.networkId, string.Empty, string.Empty, string.Empty, 0, 0, networkManager.OnMatchJoined);
        
    }
    public void LeaveRoom ()
    {
        StartCoroutine(ILeaveRoom());
    }
    IEnumerator ILeaveRoom()
    {
        yield return new WaitForSeconds(2f);
        // Uses the matchInfo stored by NetworkManager when the match was joined or created, read
        // only after the 2 second wait.
        MatchInfo matchInfo = networkManager.matchInfo;
        networkManager.matchMaker.DropConnection(matchInfo.networkId,
            matchInfo.nodeId,0,networkManager.OnDropConnection);
        networkManager.StopHost();
    }
}
