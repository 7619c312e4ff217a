/*
 * Account tests drive the game through TestGame command strings and check what a player's save
 * carries between sessions: scores, tickets, power-ups and cards written to player.sav and read
 * back by LoadUser, the leaderboard order, and loading another player's stats from a user id. Each
 * test builds its own TestGame in a using block. The round-trip test opens three sessions on one
 * directory, so state passes between them only through the files left there.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AccountTests
{
    [Fact]
    public void SaveAndLoadRoundTripThroughCreateUserAndLoadUser()
    {
        // dir is captured before the first session is disposed, so the later sessions can open the
        // same save files.
        string dir;
        using (TestGame game = new TestGame())
        {
            dir = game.Dir;
            // Keep is set in both sessions whose files a later session reads; the last session
            // leaves it unset.
            game.Keep = true;
            game.NewUser("ann@example.org", "ann");
            Assert.True(game.Showing("mainMenu"));
            Assert.Equal("ann", game.Text("UserNameText"));
            Assert.StartsWith("ann", game.Tsc.userId);
            // These values are set only in memory; the Save press writes them, and the second
            // session checks that each one came back.
            game.Tsc.hardticketScore = 77;
            game.Tsc.pUps[3] = 1;
            game.Tsc.tcards[9] = 1;
            // No Save is pressed after the rank-13 card is clicked, yet the reload expects
            // playerScoreHard 13, so that score reaches the save file without another press.
            game.Do("press SceneController.Save", "press SceneController.StartQuickGameHard", "wait 3.5");
            GameObject card = game.Pyramid.cards[27];
            card.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(card));
            // The expected size fits a leading count of 74 followed by 74 four-byte values: 4 + 74
            // × 4 = 300 bytes. The broken file in the next test writes that count with only one
            // value after it.
            Assert.Equal(74 * 4 + 4, new FileInfo(Path.Combine(dir, "player.sav")).Length);
            Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(dir, "playerprefs.txt")));
        }
        // A new session on the same directory presses LoadUser and waits 0.5 s before reading the
        // loaded values; the tickets text shows the loaded count as well as the field.
        using (TestGame game = new TestGame(false, dir))
        {
            game.Keep = true;
            game.Do("press SceneController.LoadUser", "wait 0.5");
            Assert.Equal(13, game.Tsc.playerScoreHard);
            Assert.Equal(77, game.Tsc.hardticketScore);
            Assert.Equal("77", game.Text("tickets"));
            Assert.Equal(1, game.Tsc.pUps[3]);
            Assert.Equal(1, game.Tsc.tcards[9]);
            Assert.Equal("ann@example.org", game.Tsc.EmailAddress.text);
            Assert.Equal("ann", game.Tsc.username);
            Assert.True(game.Showing("mainMenu"));
        }
        // The third session types other credentials before LoadUser. Sign-in uses the typed email
        // on the FirebaseAuth default instance and keeps the typed password, while the ticket
        // count still comes from the save file.
        using (TestGame game = new TestGame(false, dir))
        {
            game.Do("type SceneController.EmailAddress bob@example.org", "type SceneController.Password hunter2",
                    "press SceneController.LoadUser", "wait 0.5");
            Assert.Equal("bob@example.org", Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.Email);
            Assert.Equal("hunter2", game.Tsc.password);
            Assert.Equal(77, game.Tsc.hardticketScore);
        }
    }

    [Fact]
    public void AMissingOrBrokenSaveFileStartsAtZero()
    {
        using (TestGame game = new TestGame())
        {
            // A fresh directory has no player.sav, so LoadUser only logs the missing file.
            game.Do("press SceneController.LoadUser");
            Assert.True(game.Logged("File does not exist."));
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(game.Dir, "player.sav"))))
            {
                // A count of 74 followed by a single int is shorter than a full save, so the load
                // is rejected and hardtokenScore stays 0.
                w.Write(74);
                w.Write(5);
            }
            game.Do("press SceneController.LoadUser");
            Assert.True(game.Logged("Save file is not valid."));
            Assert.Equal(0, game.Tsc.hardtokenScore);
        }
    }

    [Fact]
    public void TheLeaderboardKeepsTheTopTenHighestFirst()
    {
        using (TestGame game = new TestGame())
        {
            // A user with an empty email has the first HQAddScore refused and logged.
            game.NewUser("", "nobody");
            game.Tsc.playerScoreHard = 50;
            game.Do("press SceneController.HQAddScore");
            Assert.True(game.Logged("invalid score or email."));
            game.Tsc.EmailAddress.text = "ann@example.org";
            game.Do("press SceneController.Save", "press SceneController.Save", "wait 0.1");
            // seen marks the log length, so the count below covers only the eleven submissions.
            int seen = EngineHost.Log.Count;
            // Eleven scores from 100 to 1100 arrive in mixed order; with ten places, the lowest
            // one, 100, must drop out.
            foreach (int score in new[] { 300, 1100, 100, 700, 200, 900, 500, 1000, 400, 800, 600 })
            {
                game.Tsc.playerScoreHard = score;
                game.Do("press SceneController.HQAddScore");
            }
            game.Do("wait 0.1");
            // Each save listens again: the former listener goes, so each score is received once.
            Assert.Equal(11, EngineHost.Log.GetRange(seen, EngineHost.Log.Count - seen).FindAll(l => l.Contains("Received values for Hard Quick Game.")).Count);
            string[] lines = game.Text("LeaderBoard2").Trim().Split('\n');
            Assert.Equal(11, lines.Length);
            Assert.Contains("Top 10 Scores", lines[0]);
            // Row i holds (12 - i) × 100: i = 1 gives 1100 and i = 10 gives 200. The list is
            // highest first, 100 is gone, and lines[0] is the header.
            for (int i = 1; i <= 10; i++) Assert.Equal((12 - i) * 100 + "  nobody", lines[i].Trim());
        }
    }

    [Fact]
    public void AUserIdBringsBackThatPlayersStats()
    {
        using (TestGame game = new TestGame())
        {
            game.NewUser("ann@example.org", "ann");
            string annId = game.Tsc.userId;
            game.Tsc.playerScoreHard = 640;
            game.Tsc.hardtokenScore = 12;
            game.Do("press SceneController.Save", "wait 0.1");

            game.Tsc.UserName.text = "bob";
            // CreateUser with a new name makes a second player current. Its zero stats are saved
            // before the lookup, so the 640 and 12 afterwards can only come from the first id.
            game.Do("press SceneController.CreateUser", "wait 0.1");
            game.Tsc.playerScoreHard = 0;
            game.Tsc.hardtokenScore = 0;
            // OpenPlayerStats, RetrievUserID, typing the id and SetUserID load that id's stats;
            // the 0.2 s wait lets the lookup finish. psPlayerName then shows the id rather than a
            // user name.
            game.Do("press SceneController.Save", "press SceneController.OpenPlayerStats", "press SceneController.RetrievUserID",
                    "type SceneController.RetrieveUserInput " + annId, "press SceneController.SetUserID", "wait 0.2");
            Assert.Equal(640, game.Tsc.playerScoreHard);
            Assert.Equal(12, game.Tsc.hardtokenScore);
            Assert.Equal("640", game.Text("psHscore"));
            Assert.Equal(annId, game.Text("psPlayerName"));
        }
    }
}
