/*
 * Runs the plugin's private Awake by reflection, sets up a 1920x1080 screen, two cameras on an
 * 860-wide texture and one scan node, raises the scene-change event, then prints both camera
 * widths and both element positions.
 */
#:project src/FixResolution/FixResolution
#:property PublishAot=false
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.SceneManagement;

var plugin = new FixResolution.Main();
plugin.GetType().GetMethod("Awake", Instance | NonPublic)!.Invoke(plugin, null);
Screen.width = 1920;
Screen.height = 1080;
var texture = new RenderTexture { width = 860 };
var camera = new Camera { name = "MainCamera", targetTexture = texture };
var other = new Camera { name = "Camera", targetTexture = texture };
// Both cameras already copied 860 when the texture was assigned, so a printed 1920 needs
// pixelWidth or targetTexture to be set again after this point.
texture.width = 1920;
SceneManager.activeSceneChanged(default, default);
new ScanNodeProperties().transform.position = new(1440, 270, 0);
RectTransform first = new(), second = new();
new HUDManager { scanElements = [first, second] }.UpdateScanNodes(new() { gameplayCamera = camera });
Console.WriteLine($"{camera.pixelWidth} {other.pixelWidth} {first.anchoredPosition} {second.anchoredPosition}");
