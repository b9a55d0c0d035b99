#:project ../src/PostSystemPlugin.csproj
// Does the game's part with the stand-ins in stubs/: scenes, the object database and frames.
using EF.BepInPlug.PostSystem;
using FistVR;
using UnityEngine;
using UnityEngine.SceneManagement;

var plugin = new PostSystemPlugin();
Time.deltaTime = 0.25f;
void Frame() { plugin.Update(); Console.WriteLine(); }

SceneManager.Active.name = "MainMenu3";
Frame();
SceneManager.Active.name = "Range";
Frame();
var entry = IM.OD["EF.PostSystem.Manager"] = new ObjectEntry();
Frame();
entry.Asset = new GameObject();
Frame();
Frame();
Console.WriteLine("manager height: " + plugin.EFPostManager.transform.position.y);
