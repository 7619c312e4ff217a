/*
 * Multiplayer tests host or join matches through the NetworkMatch list. They check token costs,
 * player spawning, room list text, the win and loss flow between rounds, and the delivery score
 * buttons. Host funds the save, names and creates a room, and returns the NetScoreController
 * spawned for the local player; the win and loss tests then drive that controller. Rpc methods are
 * called through NetworkBehaviour.SendToLaterFrame, which runs them a frame later, so a short wait
 * follows each call.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using Xunit;

public class MatchTests
{
    static NetScoreController Host(TestGame game)
    {
        game.LoadSave(stats => stats[6] = 20);
        // The room name is typed and also passed to SetRoomName. The 1.6 s wait lets the match be
        // made and the player spawn before the lookup.
        game.Do("press SceneController.OpenMultiPlayerMenu", "type HostGame.roomNameInput den", "press HostGame.SetRoomName den",
                "press HostGame.SetCreateButton", "press HostGame.CreateRoom", "wait 1.6");
        return Object.FindObjectOfType<NetScoreController>();
    }

    [Fact]
    public void HostingMakesTheMatchSpawnsThePlayerAndListsTheRoom()
    {
        using (TestGame game = new TestGame())
        {
            NetScoreController nsc = Host(game);
            // Hosting leaves 4 of the 20 seeded tokens.
            Assert.Equal(4, game.Tsc.hardtokenScore);
            Assert.True(game.Showing("mainScene"));
            Assert.NotNull(nsc);
            Assert.True(nsc.isLocalPlayer);
            Assert.Equal("SpawnParent", nsc.transform.parent.name);
            // A further 5.5 s lets the pyramid deal; 28 non-null cards is a full deal.
            game.Do("wait 5.5");
            Assert.Equal(28, System.Array.FindAll(game.Pyramid.cards, c => c != null).Length);
            game.Do("press JoinGame.RefreshRoomList", "wait 0.1");
            // The listing shows the name followed by players over size, here one of six.
            Assert.Equal("den (1/6)", Object.FindObjectOfType<RoomListItem>().roomNameText.text);
            game.Do("press JoinGame.LeaveRoom", "wait 2.1");
            // After leaving, the controller has been destroyed, which Unity's == null reports, and
            // the match has been removed from the list.
            Assert.True(nsc == null);
            Assert.Empty(NetworkMatch.Matches);
        }
    }

    [Fact]
    public void JoiningAListedRoomSpawnsThePlayer()
    {
        using (TestGame game = new TestGame())
        {
            // The room is created directly on NetworkMatch with size 2. The list shows 1/2 before
            // the join, and the join brings it to 2.
            new NetworkMatch().CreateMatch("far", 2, true, "", "", "", 0, 0, (ok, info, match) => { });
            game.LoadSave(stats => stats[6] = 20);
            game.Do("press SceneController.OpenMultiPlayerMenu", "press JoinGame.RefreshRoomList", "wait 0.1");
            Assert.Equal("far (1/2)", Object.FindObjectOfType<RoomListItem>().roomNameText.text);
            game.Do("press RoomListItem.JoinRoom", "wait 1.6");
            Assert.True(game.Showing("mainScene"));
            Assert.NotNull(Object.FindObjectOfType<NetScoreController>());
            Assert.Equal(2, NetworkMatch.Matches[0].currentSize);
        }
    }

    [Fact]
    public void ARoomWithNoNameIsListedAndPressingTheSecondRowJoinsThatRoom()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(stats => stats[6] = 20);
            // Without a typed name, the hosted room has an empty name and is listed as " (1/6)".
            game.Do("press SceneController.OpenMultiPlayerMenu", "press HostGame.SetCreateButton", "press HostGame.CreateRoom", "wait 1.6");
            new NetworkMatch().CreateMatch("far", 2, true, "", "", "", 0, 0, (ok, info, match) => { });
            game.Do("press JoinGame.RefreshRoomList", "wait 0.1");
            // #1 and #2 pick the first and second clone of the row prefab: row 1 is the hosted
            // room, and row 2 is the room created after it.
            Assert.Equal(" (1/6)", game.Obj("RoomListItem(Clone)#1").GetComponent<RoomListItem>().roomNameText.text);
            game.Do("press RoomListItem(Clone)#2", "wait 1.6");
            // Only the second match gains a player; the first stays at 1.
            Assert.Equal(1, NetworkMatch.Matches[0].currentSize);
            Assert.Equal(2, NetworkMatch.Matches[1].currentSize);
        }
    }

    [Fact]
    public void FiveHundredWinsThenTheRematchCountdownDealsAgain()
    {
        using (TestGame game = new TestGame())
        {
            NetScoreController nsc = Host(game);
            game.Do("wait 5.5");
            Assert.Equal("1", game.Text("winmultiplier"));
            GameObject oldCard = game.Pyramid.cards[0];
            // A mini score of 500 wins the round: Iwin is set, the score text shows 500, and
            // playerScoreHard becomes 130.
            game.Rules.miniScore = 500;
            game.Do("wait 0.2");
            Assert.True(nsc.Iwin);
            Assert.Equal("500", nsc.score.text);
            Assert.Equal(130, game.Tsc.playerScoreHard);
            // About 5 s after the win the multiplier panel shows 3. 5.5 s later the rematch deal
            // has replaced every card, so the card kept from the old deal is destroyed, and no
            // rematch button is left showing.
            game.Do("wait 5.3");
            Assert.True(game.Showing("WinMultiplier"));
            Assert.Equal("3", game.Text("winmultiplier"));
            game.Do("wait 5.5");
            Assert.True(oldCard == null);
            Assert.Equal(28, System.Array.FindAll(game.Pyramid.cards, c => c != null).Length);
            Assert.False(nsc.RematchButton.activeSelf);
        }
    }

    [Fact]
    public void ALossShowsTheRematchButtonWhichCostsTwoTokens()
    {
        using (TestGame game = new TestGame())
        {
            NetScoreController nsc = Host(game);
            game.Do("wait 5.5");
            // RpcUpdateLoss runs on the next frame, as a weaved ClientRpc call would; the 0.2 s
            // wait covers that.
            NetworkBehaviour.SendToLaterFrame(nsc, "RpcUpdateLoss", new object[] { true });
            game.Do("wait 0.2");
            Assert.True(game.Rules.LossSound.isPlaying);
            game.Do("wait 6");
            // The rematch flag is raised the same way; 6.5 s later the rematch button shows.
            NetworkBehaviour.SendToLaterFrame(nsc, "RpcUpdateRematch", new object[] { true });
            game.Do("wait 6.5");
            Assert.True(game.Showing("RematchButton"));
            // The token count is read just before the press, so the 2-token charge is checked on
            // both game.Tsc and game.Rules, and the multiplier resets to 1.
            int tokens = game.Tsc.hardtokenScore;
            game.Do("press RematchButton", "wait 5.5");
            Assert.False(game.Showing("RematchButton"));
            Assert.Equal(tokens - 2, game.Tsc.hardtokenScore);
            Assert.Equal(tokens - 2, game.Rules.hardtokenScore);
            Assert.Equal("1", game.Text("winmultiplier"));
        }
    }

    [Fact]
    public void TooFewTokensForTheMatchShowBuyTokens()
    {
        using (TestGame game = new TestGame())
        {
            // 10 tokens are below what the multiplayer menu needs, so it shows BuyTokens instead
            // of the net options and charges nothing.
            game.LoadSave(stats => stats[6] = 10);
            game.Do("press SceneController.OpenMultiPlayerMenu");
            Assert.True(game.Showing("BuyTokensButton"));
            Assert.False(game.Showing("NetOptionsPanel"));
            Assert.Equal(10, game.Tsc.hardtokenScore);
        }
    }

    [Fact]
    public void DeliveryPressesRaiseTheScoreAndShowTheSalesButton()
    {
        using (TestGame game = new TestGame())
        {
            Assert.False(game.Showing("CompletedDeliverySalesButton"));
            // The delivery button is pressed by path, and each press adds 1 to deliveryScore. The
            // second press comes after RefreshDelivery, and the presses also log hello.
            game.Do("press ButtonController/m_CdButton", "wait 0.1");
            Assert.Equal(1, Object.FindObjectOfType<WFDeliveryScore>().deliveryScore);
            Assert.True(game.Showing("CompletedDeliverySalesButton"));
            game.Do("press NetPlay.RefreshDelivery", "press NetPlay/m_CdButton", "wait 0.1");
            Assert.Equal(2, Object.FindObjectOfType<WFDeliveryScore>().deliveryScore);
            Assert.True(game.Logged("hello"));
        }
    }
}
