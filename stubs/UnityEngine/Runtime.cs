// Stand-in for the Unity engine, which is not rebuilt here: time, logging, application, prefs,
// resources, layers, physics, screen and the device's orientation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }

        /// <summary>
        /// Nothing is drawn: there is no renderer.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Gizmos
    {
        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// There are no scenes to load: the named level becomes the loaded one.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return _ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return _ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            _ints[key] = value;
        }

        internal static void DeleteAll()
        {
            _ints.Clear();
        }
    }

    /// <summary>
    /// The art is missing: every path loads one blank placeholder material named after the path,
    /// shared by all who load it.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (_loaded.TryGetValue(path, out Object loaded) == false)
            {
                loaded = new Material(path);
                _loaded[path] = loaded;
            }
            return loaded;
        }
    }

    public static class LayerMask
    {
        static readonly string[] _builtInLayers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>
        /// The engine's built-in layers only; any other name gives -1.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(_builtInLayers, layerName);
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
    }

    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        FaceUp,
        FaceDown
    }

    public enum ScreenOrientation
    {
        Unknown,
        AutoRotation = 5
    }

    /// <summary>
    /// The screen of the device that stands in: 1136 by 640 until set.
    /// </summary>
    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static ScreenOrientation orientation { get; set; }

        static Screen()
        {
            Reset();
        }

        internal static void Reset()
        {
            width = 1136;
            height = 640;
            autorotateToPortrait = autorotateToPortraitUpsideDown = autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
            orientation = ScreenOrientation.Unknown;
        }
    }

    /// <summary>
    /// deviceOrientation is settable here: it stands for the device's sensor.
    /// </summary>
    public static class Input
    {
        public static DeviceOrientation deviceOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
