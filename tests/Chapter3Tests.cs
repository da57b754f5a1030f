/*
 * Drives the chapter 3 scripts through the scripted engine. Each test builds objects with Make or
 * Trigger, runs one frame before any entry, enters triggers as the player, then advances game time
 * with Engine.Run. It then checks cameras, controls, glow intensity and the active scene at set
 * moments. The light's intensity works as a count of powers granted, starting at 1 and rising 0.5
 * per step. BuddhaLevel builds an opener wired to a buddha trigger plus three level symbols, and
 * two tests share it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Chapter3Tests : SceneTest
{
    [Fact]
    public void TwoGlowSymbolsShowTheFinalTriggerAndTheCatDissolvesInUnderItsCamera()
    {
        var final = Make<FinalTriggerManager>();
        var cat = Make<CatFadeIN>();
        cat.gameObject.AddComponent<MeshRenderer>();
        var symbols = new[] { Trigger<SymbolGlow>(), Trigger<SymbolGlow>() };
        Engine.Frame();
        Enter(symbols[0]);
        Engine.Frame();
        Assert.False(final.F_Trigger.activeSelf || cat.Cam2.activeSelf);
        Enter(symbols[1]);
        // Two symbols mean two power steps, 1 + 2 × 0.5 = 2, and this is checked right after the
        // second entry without a frame.
        Assert.Equal(2f, Glow.intensity);
        Engine.Run(1);
        Assert.True(final.F_Trigger.activeSelf && symbols[1].SymbolsGrp.activeSelf);
        Assert.True(cat.Cam2.activeSelf && !cat.MainCam.activeSelf && !Controls.activeSelf);
        Assert.True(cat.GetComponent<Renderer>().material.GetFloat("_DissolveIntensity") < 1f);
        // At 6.1 s after the second symbol the cutscene is over: the count is back to 0, control
        // and the main camera return, and the final trigger stays shown.
        Engine.Run(5.1f);
        Assert.Equal(0, final.SymbolGlowCount);
        Assert.True(Controls.activeSelf && cat.MainCam.activeSelf && !cat.Cam2.activeSelf);
        Assert.True(final.F_Trigger.activeSelf);
    }

    [Fact]
    public void AGlowSymbolEnteredTwiceCountsOnce()
    {
        var final = Make<FinalTriggerManager>();
        var symbol = Trigger<SymbolGlow>();
        Engine.Frame();
        Enter(symbol);
        // Leaving and entering the same symbol must not count twice: intensity 1.5 is a single
        // step of 0.5 over 1, and the final trigger stays hidden.
        Engine.Exit(Player, symbol.gameObject);
        Enter(symbol);
        Engine.Frame();
        Assert.Equal(1, final.SymbolGlowCount);
        Assert.Equal(1.5f, Glow.intensity);
        Assert.False(final.F_Trigger.activeSelf);
    }

    [Fact]
    public void TheDoorsSlideToTheirDummyAndChapterThreeTwoLoads()
    {
        var doors = Make<DoorsOpen>();
        doors.Dummy.position = new Vector3(0, 0, 5);
        var trigger = Trigger<F_Trigg>();
        Engine.Frame();
        Enter(trigger);
        Assert.True(trigger.Cam3.activeSelf && !Controls.activeSelf);
        // After 0.26 s the doors sit at z = 2.6, which is 10 units a second toward the dummy at z
        // = 5; by 6 s in all they rest on it and Chapter3.2 has loaded.
        Engine.Run(0.26f);
        Assert.Equal(2.6f, doors.transform.position.z, 3);
        Engine.Run(5.74f);
        Assert.Equal(doors.Dummy.position, doors.transform.position);
        Assert.Equal("Chapter3.2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TasksRaiseThePathsInTurnAndTheFifthShowsThePillarTrigger()
    {
        var manager = Make<Task_manager>();
        var cloths = Enumerable.Range(0, 4).Select(_ => Trigger<FlyClothTask>()).ToList();
        var cutscene = Trigger<Task3_ManagerFade>();
        var paths = new[] { manager.Path1, manager.Path2, manager.Path3, manager.Path4 };
        Engine.Frame();
        for (int i = 0; i < 4; i++)
        {
            Enter(cloths[i]);
            // The i-th cloth leaves exactly i paths raised, so each entry raises a new path rather
            // than repeating one.
            Assert.Equal(i + 1, paths.Count(p => p.triggers.Contains("appear")));
            Assert.True(cloths[i].symbol.activeSelf && !cloths[i].leaves.activeSelf);
        }
        Assert.False(manager.PillarRiseTrigger.activeSelf);
        Enter(cutscene);
        Assert.True(manager.PillarRiseTrigger.activeSelf);
        Assert.True(cutscene.Cam2.activeSelf && !cutscene.MaincameraGrp.activeSelf && !Controls.activeSelf);
        Engine.Run(1);
        Assert.Contains("appear", cutscene.buddha.triggers);
        Assert.True(cutscene.PowerGrp.activeSelf);
        // Five power steps have been counted by now: 1 + 5 × 0.5 = 3.5.
        Assert.Equal(1f + 5 * 0.5f, Glow.intensity);
        Engine.Run(4);
        Assert.True(Controls.activeSelf && cutscene.MaincameraGrp.activeSelf && !cutscene.PowerGrp.activeSelf);
        // Each path holds a single trigger, so none was raised twice.
        Assert.All(paths, p => Assert.Single(p.triggers));
    }

    [Fact]
    public void ThreeLevelSymbolsOpenTheBuddhaTriggerWhoseCutsceneShowsTheFinalTrigger()
    {
        var (opener, symbols) = BuddhaLevel();
        var buddha = opener.buddhatrig.GetComponent<Taskbudha>();
        Engine.Frame();
        // Two of the three symbols leave the buddha trigger hidden; only the third opens it.
        symbols.Take(2).ToList().ForEach(Enter);
        Engine.Frame();
        Assert.False(opener.buddhatrig.activeSelf);
        Enter(symbols[2]);
        Engine.Frame();
        Assert.True(opener.buddhatrig.activeSelf && symbols[2].SymbolsGrp.activeSelf && !symbols[2].leaves.activeSelf);
        Enter(buddha);
        Assert.True(buddha.finalTrig.activeSelf && buddha.Cam2.activeSelf && !Controls.activeSelf);
        Engine.Run(1);
        Assert.Contains("appear", buddha.buddha.triggers);
        Engine.Run(4);
        Assert.True(Controls.activeSelf && buddha.MaincameraGrp.activeSelf && !buddha.Cam2.activeSelf);
    }

    [Fact]
    public void AfterADeathTheReloadedLevelCountsItsSymbolsFromZero()
    {
        var (_, symbols) = BuddhaLevel();
        var death = Trigger<DeadTrig>();
        Engine.Frame();
        Enter(symbols[0]);
        Enter(death);
        Engine.Frame();
        // An empty object list shows the death reloaded the scene and destroyed everything, so the
        // level must be rebuilt before it is used again.
        Assert.Empty(Engine.Objects);

        BuildLevel();
        var (opener, again) = BuddhaLevel();
        Engine.Frame();
        // Each of the reloaded level's three symbols is entered once, and that opens its trigger
        // just as on a fresh level.
        again.ToList().ForEach(Enter);
        Engine.Frame();
        Assert.True(opener.buddhatrig.activeSelf);
    }

    [Fact]
    public void TheGatePlaysOpenSlowlyChapterThreeIsSavedAndChapterFourLoads()
    {
        var end = Trigger<EndChapter3>();
        Engine.Frame();
        Enter(end);
        Assert.True(end.Gate.IsPlaying("Open"));
        Assert.Equal(0.2f, end.Gate["Open"].speed);
        Assert.Contains(end.DoorOpenSound, end.GetComponent<AudioSource>().played);
        Assert.True(end.Cam3.activeSelf && !Controls.activeSelf);
        // Nine seconds on, the screen is fully black, Completed3 holds "3" and Chapter4 is the
        // active scene.
        Engine.Run(9);
        Assert.Equal(1f, Screen.color.a, 3);
        Assert.Equal("3", PlayerPrefs.GetString("Completed3"));
        Assert.Equal("Chapter4", SceneManager.GetActiveScene().name);
    }

    /// <summary>The buddha trigger, its opener and three level symbols.</summary>
    (OpenBuddhaTrigger, SymbolLevel3Trigger[]) BuddhaLevel()
    {
        var opener = Make<OpenBuddhaTrigger>();
        opener.buddhatrig = Trigger<Taskbudha>().gameObject;
        return (opener, new[] { Trigger<SymbolLevel3Trigger>(), Trigger<SymbolLevel3Trigger>(), Trigger<SymbolLevel3Trigger>() });
    }
}
