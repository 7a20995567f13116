// Plain stand-in for Unity's scene loading: the build settings hold the code that builds each scene.
using System;
using System.Collections.Generic;
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> buildSettings = new();

    public static void LoadScene(string sceneName)
    {
        if (!buildSettings.TryGetValue(sceneName, out var build)) { Debug.LogWarning(sceneName + " is not in the build settings."); return; }
        GameObject.all.Clear();
        Time.routines.Clear();
        build();
        MonoBehaviour.SendAll("Start");
    }
}
