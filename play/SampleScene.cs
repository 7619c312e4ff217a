using UnityEngine;

/// <summary>The tween library's sample scene: an object for each sample script.</summary>
public static class SampleScene
{
    public static void Build()
    {
        EngineHost.Reset();
        GameScene.Panels.Clear();
        new GameObject("MoveSample").AddComponent<MoveSample>();
        new GameObject("RotateSample").AddComponent<RotateSample>();
        new GameObject("SampleInfo").AddComponent<SampleInfo>();
        EngineHost.Load();
    }
}
