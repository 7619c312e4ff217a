/*
 * Builds the game or sample scene in a fresh temp folder that the game reads as its data folder.
 * It then drives the scene with text commands run by PlayHost and finds objects and log lines by
 * name. The folder is set through a process-wide environment variable and the log is shared, so
 * the assembly runs its tests one at a time. Each test wraps the game in using, so Dispose checks
 * the log and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game as the start builds it, with its own data folder, driven by typed commands.</summary>
public sealed class TestGame : IDisposable
{
    public bool Keep;
    /// <summary>
    /// Each instance gets its own folder name from a new GUID, so tests share no save files unless
    /// a dir is passed in.
    /// </summary>
    public string Dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    public TestGame(bool samples = false, string dir = null)
    {
        Dir = dir ?? Dir;
        Directory.CreateDirectory(Dir);
        Environment.SetEnvironmentVariable(Application.DataFolderVariable, Dir);
        if (samples) SampleScene.Build();
        else GameScene.Build();
        EngineHost.Frame();
    }

    /// <summary>
    /// Each property looks the object up on every read, so it follows the scene as it stands;
    /// FindObjectOfType returns null when there is none.
    /// </summary>
    public SceneController Tsc { get { return UnityEngine.Object.FindObjectOfType<SceneController>(); } }
    public Rules Rules { get { return UnityEngine.Object.FindObjectOfType<Rules>(); } }
    public Pyramid Pyramid { get { return Rules.GetComponent<Pyramid>(); } }
    public Deck Deck { get { return Rules.GetComponent<Deck>(); } }

    public void Do(params string[] lines)
    {
        // Every command must report success, and the first one that fails stops the rest through
        // the assertion.
        foreach (string line in lines) Assert.True(PlayHost.Run(line));
    }

    public GameObject Obj(string name) { return EngineHost.FindObject(name); }
    /// <summary>
    /// This returns false both for a missing object and for one that is inactive in its hierarchy.
    /// </summary>
    public bool Showing(string name) { GameObject g = Obj(name); return g != null && g.activeInHierarchy; }
    public string Text(string name) { return Obj(name).GetComponent<TMPro.TextMeshProUGUI>().text; }
    public bool Logged(string text) { return EngineHost.Log.Exists(l => l.Contains(text)); }

    public void NewUser(string email, string name)
    {
        Do("type SceneController.EmailAddress " + email, "type SceneController.Password secret", "type SceneController.UserName " + name,
           "press SceneController.CreateUser", "wait 1");
    }

    /// <summary>Gives every pyramid card rank 13 and clicks them bottom row first, clearing the pyramid.</summary>
    public void ClearPyramid()
    {
        // The loop walks a copy, so it covers the cards as they were even if the clicks change
        // Pyramid.cards.
        List<GameObject> cards = new List<GameObject>(Pyramid.cards);
        foreach (GameObject c in cards) c.GetComponent<Card>().rank = 13;
        for (int i = cards.Count - 1; i >= 0; i--) Do("click " + EngineHost.PathOf(cards[i]));
    }

    /// <summary>A save file made by hand: 74 numbers, changed by the test, then LoadUser.</summary>
    public void LoadSave(Action<int[]> edit)
    {
        // The file holds a count followed by 74 four-byte integers, 300 bytes in all, in the order
        // the edit leaves them.
        int[] stats = new int[74];
        edit(stats);
        using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(Dir, "player.sav"))))
        {
            w.Write(stats.Length);
            foreach (int s in stats) w.Write(s);
        }
        Do("press SceneController.LoadUser", "wait 0.5");
    }

    public void Dispose()
    {
        // Any logged line that contains an exception fails the test that owns this game.
        Assert.DoesNotContain(EngineHost.Log, l => l.Contains("Exception: "));
        if (!Keep) Directory.Delete(Dir, true);
    }
}
