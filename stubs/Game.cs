// Stands in for BepInEx, Unity and Lethal Company.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace BepInEx
{
    /// <summary>
    /// Imitates plugin, engine and game types just enough for the example to run.
    /// </summary>
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : MonoBehaviour { }
}
namespace UnityEngine
{
    public class Object
    {
        static List<Object> live = new();
        public string name;
        public Object() => live.Add(this);
        public static Object[] FindObjectsOfTypeAll(Type type) => live.Where(type.IsInstanceOfType).ToArray();
    }
    public class MonoBehaviour : Object { public Transform transform; }
    public struct Transform { public Vector3 position; }
    public class RectTransform { public Vector2 anchoredPosition; }
    public class RenderTexture { public int width; }
    public class Camera : MonoBehaviour
    {
        public int pixelWidth;
        /// <summary>
        /// Unlike Unity, pixelWidth only copies the texture's width at assignment, and a null
        /// texture throws here.
        /// </summary>
        public RenderTexture targetTexture { get; set { field = value; pixelWidth = value.width; } }
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public static class Screen { public static int width, height; }
}
namespace UnityEngine.SceneManagement { public struct Scene { } public static class SceneManager { public static Action<Scene, Scene> activeSceneChanged; } }
namespace GameNetcodeStuff { public class PlayerControllerB { public Camera gameplayCamera; } }
public class ScanNodeProperties : MonoBehaviour { }
public class HUDManager : MonoBehaviour
{
    public RectTransform[] scanElements;
    Dictionary<RectTransform, ScanNodeProperties> scanNodes;
    public void UpdateScanNodes(GameNetcodeStuff.PlayerControllerB playerScript) =>
        scanNodes = scanElements.Zip(FindObjectsOfTypeAll(typeof(ScanNodeProperties)).Cast<ScanNodeProperties>()).ToDictionary();
}
