/*
 * Spawns one instance of the "EF.PostSystem.Manager" object once a scene other than "MainMenu3" is
 * active. A 0.2 second timer throttles the check, and the stored instance makes later ticks return
 * early.
 */
using System;
using FistVR;
using BepInEx;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace EF.BepInPlug.PostSystem
{
    [BepInPlugin("Ax.EF.PostSystem.Plugin", "EF.PostSystem.Plugin", "1.0.0")]
    [BepInDependency("nrgill28.Sodalite", "1.3.2")]
    [BepInProcess("h3vr.exe")]

    public class PostSystemPlugin: BaseUnityPlugin
	{
        public GameObject EFPostManager = null;
        /// <summary>
        /// Seconds accumulated since the last check.
        /// </summary>
        private float timer = 0;
        private float UpdateRate = 0.2f;

        public void Update()
        {
            timer += Time.deltaTime;
            if (timer > UpdateRate)
            {
                // Subtracting keeps the overshoot, e.g. 0.25 becomes 0.05, so ticks stay near
                // every 0.2 seconds.
                timer -= UpdateRate;

                // A destroyed instance compares equal to null in Unity, so it would be spawned
                // again.
                if (EFPostManager != null)
                {
                    return;
                }

                if (SceneManager.GetActiveScene().name != "MainMenu3")
                {

                    if (IM.OD.ContainsKey("EF.PostSystem.Manager"))
                    {

                        var assetLoad = IM.OD["EF.PostSystem.Manager"].GetGameObjectAsync();
                        // If the load has not produced an object yet, nothing is spawned and the
                        // next tick retries.
                        if (assetLoad.Result)
                        {
                            EFPostManager = GameObject.Instantiate(assetLoad.Result);
                            // Placed far above the origin at identity rotation.
                            EFPostManager.transform.position = new Vector3(0, 10000, 0);
                            EFPostManager.transform.rotation = Quaternion.identity;
                            Console.Write("PostSystem:Initial new post system object");
                        }
                        else {
                            Console.Write("PostSystem:Can't find post system object,please wait for the assets load or report a bug,current scene name : {0}", SceneManager.GetActiveScene().name);
                        }
                    }
                    else {
                        Console.Write("PostSystem:Can't find post system object ID,please wait for the assets load or report a bug,current scene name : {0}", SceneManager.GetActiveScene().name);
                    }
                }
            }

        }

    }
}
