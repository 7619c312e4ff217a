/*
 * Shows one match in a room list and hands that match to a join callback when the item is used.
 * Setup must run before JoinRoom, because it stores both the match and the callback.
 */
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.UI;

public class RoomListItem : MonoBehaviour
{
    public delegate void JoinRoomDelegate(MatchInfoSnapshot _match);
    private JoinRoomDelegate joinRoomCallback;


    private MatchInfoSnapshot match;

    public Text roomNameText;


    public void Setup(MatchInfoSnapshot _match, JoinRoomDelegate _joinRoomCallback)
    {
        match = _match;
        joinRoomCallback = _joinRoomCallback;

        // For a match named Lobby with 2 of 4 players, the label reads "Lobby (2/4)".
        roomNameText.text = match.name + " (" + match.currentSize + "/" + match.maxSize + ")";
    }

    public void JoinRoom()
    {
        joinRoomCallback.Invoke(match);
    }
}
