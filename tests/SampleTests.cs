/*
 * Builds the sample scene and checks a moving object, a rotating object and a link button after
 * timed waits.
 */
using UnityEngine;
using Xunit;

public class SampleTests
{
    [Fact]
    public void TheMoveGoesOutTwoAndComesBack()
    {
        using (TestGame game = new TestGame(true))
        {
            Transform t = game.Obj("MoveSample").transform;
            // The waits add up: x is mid-way at 0.6 s, near 2 at 1.1 s and back near 0 at 2.1 s.
            game.Do("wait 0.6");
            Assert.InRange(t.position.x, 0.3f, 1.7f);
            game.Do("wait 0.5");
            Assert.InRange(t.position.x, 1.95f, 2.0f);
            game.Do("wait 1");
            Assert.InRange(t.position.x, 0f, 0.05f);
        }
    }

    [Fact]
    public void TheRotationTurnsAQuarterAboutXAndBack()
    {
        using (TestGame game = new TestGame(true))
        {
            Transform t = game.Obj("RotateSample").transform;
            game.Do("wait 1.4");
            Assert.InRange(t.eulerAngles.x, 89.5f, 90.5f);
            game.Do("wait 1");
            // Euler angles read in the range 0 to 360, so a turn back to zero may show just under
            // 360.
            Assert.True(t.eulerAngles.x < 0.5f || t.eulerAngles.x > 359.5f);
        }
    }

    [Fact]
    public void TheLinkButtonOpensTheLinkOnce()
    {
        using (TestGame game = new TestGame(true))
        {
            Assert.Equal(3, GUILayout.Screen.Count);
            game.Do("gui http://itween.pixelplacement.com", "wait 0.5");
            Assert.Single(EngineHost.Log.FindAll(l => l == "Application.OpenURL: http://itween.pixelplacement.com"));
        }
    }
}
