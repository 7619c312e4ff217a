/*
 * Launch tests check the first state after TestGame starts the game, and check that a command the
 * harness cannot carry out is reported on the console without stopping the game.
 */
using UnityEngine;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void LaunchShowsTheLoginThenStartsAdsAndListeners()
    {
        using (TestGame game = new TestGame())
        {
            Assert.True(game.Showing("Login"));
            Assert.True(game.Showing("fortuneTeller"));
            Assert.False(game.Showing("mainScene"));
            Assert.Equal("0", game.Text("tokens"));
            Assert.Equal("", game.Text("LeaderBoard"));
            // The ads object is hidden at launch and shown after the 2.1 s wait. By then the
            // rewardedVideo placement is ready and the hard quick game listener has already
            // received values, all with no errors logged.
            Assert.False(game.Showing("unityads"));
            game.Do("wait 2.1");
            Assert.True(game.Showing("unityads"));
            Assert.True(UnityEngine.Monetization.Monetization.IsReady("rewardedVideo"));
            Assert.True(game.Logged("Received values for Hard Quick Game."));
            Assert.Equal(0, EngineHost.ErrorCount);
        }
    }

    [Fact]
    public void ABadCommandSaysWhyAndTheGameGoesOn()
    {
        using (TestGame game = new TestGame())
        {
            // Console output goes to a StringWriter around the bad commands so their messages can
            // be read; the real writer is put back before the asserts.
            System.IO.TextWriter console = System.Console.Out;
            System.IO.StringWriter output = new System.IO.StringWriter();
            System.Console.SetOut(output);
            game.Do("press SceneController.NoSuchMethod", "click NoSuchCard", "wait soon");
            System.Console.SetOut(console);
            Assert.Contains("SceneController has no button method 'NoSuchMethod'", output.ToString());
            Assert.Contains("there is no object 'NoSuchCard'", output.ToString());
            Assert.Contains("wait takes a number of seconds", output.ToString());
            // A normal press still works afterwards, so the bad commands did not stop the game.
            game.Do("press SceneController.OpenOptionsMenu");
            Assert.True(game.Showing("optionsMenu"));
        }
    }
}
