/*
 * Drives the Chapter 1 scripts through the engine stub and checks the scene after each entry or
 * contact and after each cutscene's length in frames. Each test builds only the objects it needs
 * with SceneTest's helpers, runs one Frame so Awake and Start happen, then enters triggers in the
 * order a player meets them.
 */
using UnityEngine;
using Xunit;

public class Chapter1Tests : SceneTest
{
    [Fact]
    public void CutscenesHideControlsSwapCamerasGrantThePowerAndRevealTheNextPart()
    {
        var task1 = Trigger<C1Task1>();
        var task2 = Trigger<C1Task2>();
        var task3 = Trigger<C1Task3>();
        task1.Task2 = task2.gameObject;
        // The tasks share one Task3 object and one main camera, so asserts on task1.MainCam cover
        // all three cutscenes.
        task1.Task3 = task2.Task3 = task3.gameObject;
        task2.MainCam = task3.MainCam = task1.MainCam;
        // The path collider starts disabled so that the assert after task 3 shows that its
        // cutscene enabled it.
        task3.walkPath.gameObject.AddComponent<MeshCollider>().enabled = false;
        Engine.Frame();
        // After the first frame the second task is hidden, so only task 1's entry can reveal it.
        Assert.False(task2.gameObject.activeSelf);

        Enter(task1);
        Assert.False(Controls.activeSelf);
        Assert.False(task1.MainCam.activeSelf);
        Assert.True(task1.CamDummy.activeSelf);
        Assert.True(task2.gameObject.activeSelf);
        Engine.Run(6);
        // Powers accumulate across tasks: 1 after task 1 and 3 after task 3, so each task spawns
        // one.
        Assert.Equal(1, Spawned("JumpPowerPrefab"));
        Assert.True(Controls.activeSelf && task1.MainCam.activeSelf && !task1.CamDummy.activeSelf);
        Assert.True(Gone(task1));

        Enter(task2);
        Assert.True(task3.gameObject.activeSelf);
        Engine.Run(7);
        Assert.True(task2.GlowLights.activeSelf);
        Assert.Contains("appear", task2.buddha.triggers);
        Assert.True(Controls.activeSelf && task1.MainCam.activeSelf && Gone(task2));

        Enter(task3);
        Assert.False(Controls.activeSelf);
        Engine.Run(6);
        Assert.True(task3.GlowLights.IsKeywordEnabled("_EMISSION"));
        Assert.True(task3.walkPath.GetComponent<MeshCollider>().enabled);
        Assert.Contains("appear", task3.walkPath.triggers);
        Assert.Equal(3, Spawned("JumpPowerPrefab"));
        Assert.True(Controls.activeSelf && task1.MainCam.activeSelf && Gone(task3));
    }

    [Fact]
    public void TheFourthSymbolShowsTheFinalTrigger()
    {
        var manager = Make<C1TaskManger>();
        var symbols = new[] { Trigger<SymbolTrigger, SphereCollider>(), Trigger<SymbolTrigger, SphereCollider>(), Trigger<SymbolTrigger, SphereCollider>(), Trigger<SymbolTrigger, SphereCollider>() };
        Engine.Frame();
        // Enters symbols 0 to 2; three of four must leave the final trigger hidden.
        for (int i = 0; i < 3; i++)
            Enter(symbols[i]);
        Engine.Frame();
        Assert.False(manager.FinalTrigger.activeSelf);
        Enter(symbols[3]);
        Engine.Frame();
        Assert.True(manager.FinalTrigger.activeSelf);
        Assert.True(symbols[3].Symbol.activeSelf);
        // Each of the four symbols spawned one jump power.
        Assert.Equal(4, Spawned("JumpPowerPrefab"));
        Engine.Run(3);
        Assert.True(Gone(symbols[3]));
    }

    [Fact]
    public void TheGateOpensTheScreenFadesChapterOneIsSavedAndChapterTwoLoads()
    {
        var gate = Trigger<C1Task4>();
        Engine.Frame();
        Enter(gate);
        Assert.True(gate.Cam4.activeSelf && !gate.MainCam.activeSelf && !Controls.activeSelf);
        // 10.9 s is 545 frames: the fade has reached alpha 1 (checked to 3 decimals), but no scene
        // load has happened yet.
        Engine.Run(10.9f);
        Assert.Contains("Open", gate.Gate.triggers);
        Assert.Equal(1f, Screen.color.a, 3);
        Assert.Equal("Chapter1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // Five more frames save Completed1 as "1" and switch the active scene to Chapter2.
        Engine.Run(0.1f);
        Assert.Equal("1", PlayerPrefs.GetString("Completed1"));
        Assert.Equal("Chapter2", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PathsGlowWhileThePlayerStandsOnThem()
    {
        var rise = Make<PathRise>();
        var walk = Make<WalkPathGlow>();
        foreach (Component path in new Component[] { rise, walk })
        {
            path.gameObject.AddComponent<MeshRenderer>();
            path.gameObject.AddComponent<BoxCollider>();
        }
        // The walk path's texture is set by hand, while PathRise must set its own by the first
        // frame, as the next assert checks.
        walk.GetComponent<MeshRenderer>().material.mainTexture = walk.PathRise_NormalTexture;
        Engine.Frame();
        Assert.Same(rise.PathRise_NormalTexture, rise.GetComponent<MeshRenderer>().material.mainTexture);
        Engine.CollisionEnter(Player, rise.gameObject);
        Engine.CollisionEnter(Player, walk.gameObject);
        Assert.Same(rise.PathRise_GlowTexture, rise.GetComponent<MeshRenderer>().material.mainTexture);
        Assert.Same(walk.PathRise_GlowTexture, walk.GetComponent<MeshRenderer>().material.mainTexture);
        Engine.CollisionExit(Player, rise.gameObject);
        Engine.CollisionExit(Player, walk.gameObject);
        Assert.Same(rise.PathRise_NormalTexture, rise.GetComponent<MeshRenderer>().material.mainTexture);
        Assert.Same(walk.PathRise_NormalTexture, walk.GetComponent<MeshRenderer>().material.mainTexture);
    }
}
