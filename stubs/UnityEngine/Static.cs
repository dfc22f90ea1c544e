// Stand-in for Unity's static services: Time, Random, PlayerPrefs (in memory), Application, Input, Debug,
// Resources, WaitForSeconds, SpaceAttribute and SceneManager.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static bool inFixedUpdate;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        /// <summary>Scaled time since the start.</summary>
        public static float time => (float)now;
        internal static double now;
        public static float deltaTime => inFixedUpdate ? fixedDeltaTime : EngineHost.FrameTime * timeScale;
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 0, so every run draws the same numbers until InitState is called, unlike
        /// Unity, whose start seed differs between runs.
        /// </summary>
        static System.Random random = new System.Random(0);
        public static void InitState(int seed) => random = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        /// <summary>
        /// NextDouble stays below 1, so the maximum is never returned, unlike Unity, where it is
        /// inclusive.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
        public static float value => (float)random.NextDouble();
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        /// <summary>
        /// Only logs the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Input
    {
        /// <summary>Set by the host before it sends mouse messages.</summary>
        public static Vector3 mousePosition;
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Output.WriteLine(message);
        public static void LogError(object message) { EngineHost.Errors++; EngineHost.Output.WriteLine("Error: " + message); }
    }

    public static class Resources
    {
        public static Object Load(string path) => EngineHost.resources.TryGetValue(path, out GameObject go) ? go : null;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class SpaceAttribute : Attribute
    {
        /// <summary>
        /// The height is dropped, unlike Unity, which keeps it in a height field.
        /// </summary>
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => EngineHost.pendingScene = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { name = EngineHost.SceneName, buildIndex = EngineHost.activeScene };
    }
}
