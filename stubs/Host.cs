// Plain stand-ins for the hosts that load the plugin: the engine (UnityEngine), the loader (BepInEx) and the
// game (FistVR). Only the members the plugin calls; the state is what the host would set.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);
    public struct Quaternion { public static Quaternion identity; }
    public class Transform { public Vector3 position; public Quaternion rotation; }

    public class Object { public static implicit operator bool(Object o) => o is not null; }

    public class GameObject : Object
    {
        public Transform transform = new();
        public static GameObject Instantiate(GameObject original) => new();
    }

    public static class Time { public static float deltaTime; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static Scene Active;
        public static Scene GetActiveScene() => Active;
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin { }
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInDependency : Attribute { public BepInDependency(string guid, string minimumVersion) { } }
    public class BepInProcess : Attribute { public BepInProcess(string processName) { } }
}

namespace FistVR
{
    public class ObjectEntry
    {
        public UnityEngine.GameObject Asset; // null until the game has loaded it
        public Task<UnityEngine.GameObject> GetGameObjectAsync() => Task.FromResult(Asset);
    }

    public static class IM { public static Dictionary<string, ObjectEntry> OD = new(); }
}
