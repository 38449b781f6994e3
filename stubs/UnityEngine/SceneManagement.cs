// A stand-in for the Unity engine's scene list: the host registers a builder for each scene, in build order.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The builder makes the scene's objects; they wake once it has returned.</summary>
        public static void AddScene(string name, Action build) => Host.scenes.Add((name, build));
    }
}
