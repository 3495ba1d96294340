/*
 * After the game updates its HUD scan markers, each marker is moved to its node's projected screen
 * position, and on each scene change the camera named MainCamera gets its target texture
 * reassigned.
 */
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FixResolution
{
    [BepInPlugin("evdatia.FixResolution", "Fix Resolution", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        void Awake()
        {
            // Applies only the Harmony-attributed methods declared on Main, which here is the scan
            // node postfix.
            new Harmony("evdatia.FixResolution").CreateClassProcessor(typeof(Main)).Patch();
            SceneManager.activeSceneChanged += SceneManager_activeSceneChanged;
        }

        private void SceneManager_activeSceneChanged(Scene arg0, Scene arg1)
        {
            foreach (Object obj in FindObjectsOfTypeAll(typeof(Camera)))
            {
                if (obj is Camera camera && camera.name == "MainCamera")
                {
                    camera.targetTexture = camera.targetTexture; //Reloads target texture.
                }
            }
        }

        [HarmonyPatch(typeof(HUDManager), nameof(HUDManager.UpdateScanNodes), new[] { typeof(GameNetcodeStuff.PlayerControllerB) })]
        [HarmonyPostfix]
        static void UpdateScanNodesPostfix(HUDManager __instance, GameNetcodeStuff.PlayerControllerB playerScript)
        {
			// The scanNodes field is private, so it is read by reflection; it maps each HUD
			// element to the node it marks.
			var scanNodes = (Dictionary<RectTransform, ScanNodeProperties>)typeof(HUDManager).GetField("scanNodes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(__instance);

            foreach (RectTransform scanElement in __instance.scanElements)
            {
                if (scanNodes.TryGetValue(scanElement, out ScanNodeProperties scanNode))
                {
                    Vector3 pos = playerScript.gameplayCamera.WorldToScreenPoint(scanNode.transform.position);
                    // Measures from the screen centre, then halves: at 1920x1080, a point at
                    // (1460, 540) gives (250, 0).
                    scanElement.anchoredPosition = new Vector2((pos.x - Screen.width / 2) / 2, (pos.y - Screen.height / 2) / 2);
                }
            }
        }
    }
}
