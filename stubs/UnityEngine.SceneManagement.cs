// Plain stand-in for Unity's scene loading.
using System;
using System.Collections.Generic;
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> buildSettings = new();

    /// <summary>
    /// Loads and starts the scene at once, while Unity waits until the next frame.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        if (!buildSettings.TryGetValue(sceneName, out var build)) { Debug.LogWarning(sceneName + " is not in the build settings."); return; }
        GameObject.all.Clear();
        build();
        MonoBehaviour.SendAll("Start");
    }
}
