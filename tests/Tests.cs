/*
 * Checks the plugin against the stubbed hosts. Each test sets the scene name, the object database
 * and the frame time, then drives Update through Tick. It asserts on what Update printed and on
 * the manager object the plugin holds.
 */
#:package xunit.v3@4.0.3
#:project ../src/PostSystemPlugin.csproj
using EF.BepInPlug.PostSystem;
using FistVR;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PluginTests
{
    readonly PostSystemPlugin plugin = new();
    readonly GameObject asset = new();
    readonly StringWriter log = new();

    public PluginTests()
    {
        // Routes console output into log, so Tick can return what the plugin printed.
        Console.SetOut(log);
        // IM.OD is static and outlives each test instance, so it is emptied before each test.
        IM.OD.Clear();
        SceneManager.Active.name = "Range";
        Time.deltaTime = 0.25f;
    }

    string Tick()
    {
        // Emptied first so the returned text holds only this frame's output.
        log.GetStringBuilder().Clear();
        plugin.Update();
        return log.ToString();
    }

    [Fact]
    public void SpawnsOneCopyAt10000AndNeverASecond()
    {
        IM.OD["EF.PostSystem.Manager"] = new ObjectEntry { Asset = asset };
        Assert.Equal("PostSystem:Initial new post system object", Tick());
        var manager = plugin.EFPostManager;
        Assert.NotSame(asset, manager);
        Assert.Equal(10000f, manager.transform.position.y);
        Assert.Empty(Tick());
        Assert.Same(manager, plugin.EFPostManager);
    }

    // The rules the job rests on.
    [Fact]
    public void MainMenuSpawnsNothing()
    {
        SceneManager.Active.name = "MainMenu3";
        Assert.Empty(Tick());
    }

    [Fact]
    public void WaitsForTheIdThenTheAsset()
    {
        Assert.Matches("object ID,.*: Range$", Tick());
        var entry = IM.OD["EF.PostSystem.Manager"] = new ObjectEntry();
        Assert.Matches("object,please.*: Range$", Tick());
        entry.Asset = asset;
        Tick();
        Assert.NotNull(plugin.EFPostManager);
    }

    [Fact]
    public void TimeLeftAfterALongFrameCarriesOver()
    {
        // After this half-second frame, a following zero-length frame still prints, and only the
        // third tick is silent.
        Time.deltaTime = 0.5f;
        Assert.NotEmpty(Tick());
        Time.deltaTime = 0;
        Assert.NotEmpty(Tick());
        Assert.Empty(Tick());
    }
}
