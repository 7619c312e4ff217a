/*
 * Holds four inspector-set string arrays for adventure text and caches the scene's SceneController
 * at start.
 */
using UnityEngine;

public class AdvController : MonoBehaviour
{
    private SceneController tsc;
    public string[] AdvNumber;
    public string[] AdvText;
    public string[] AdvTimeText;
    public string[] WinAdvText;

    private void Start()
    {
        tsc = FindObjectOfType<SceneController>();
    }
}
