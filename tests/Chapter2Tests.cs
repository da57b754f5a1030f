/*
 * Drives the Chapter 2 scripts on the engine stub: cloths dissolving the door, flying cloths, the
 * pillar cutscene and lift, the glowing symbols and the finish. Each test builds its objects with
 * SceneTest's helpers and Cloth, runs frames, then enters triggers and checks animator triggers,
 * material floats, saved preferences, the active scene and which objects are gone after set times.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Chapter2Tests : SceneTest
{
    [Fact]
    public void TwelveClothsDissolveTheDoorThenDoorAndManagerGo()
    {
        var manager = Make<ClothManager>();
        var cloths = Enumerable.Range(0, 12).Select(_ => Cloth<ClothTrigs, MeshRenderer>()).ToList();
        Engine.Frame();
        // Cloths 1 to 11 go first so that the twelfth entry is the one that starts the dissolve.
        cloths.Skip(1).ToList().ForEach(Enter);
        Engine.Frame();
        // GetFloat gives 0 for an unset name, so 0 means the door dissolve has not started.
        Assert.Equal(0f, manager.DoorDissolve.material.GetFloat("_DissolveIntensity"));
        Enter(cloths[0]);
        Assert.Contains("disappear", cloths[0].GetComponent<Animator>().triggers);
        Engine.Run(1);
        Assert.True(manager.DoorDissolve.material.GetFloat("_DissolveIntensity") > 1f);
        // By 5.1 s after the last cloth, both the manager and the door renderer have been
        // destroyed.
        Engine.Run(4.1f);
        Assert.True(Gone(manager) && Gone(manager.DoorDissolve));
    }

    [Fact]
    public void FlyingClothsReportAfterTheirDissolveAndTheSymbolGroupAppears()
    {
        var manager = Make<_FlyClothManager>();
        Make<PillarRiseTrigManager>();
        var cloths = Enumerable.Range(0, 3).Select(_ => Cloth<FlyClothTasks, SkinnedMeshRenderer>()).ToList();
        var fadeOut = Cloth<FlyCloth_FadeOut, SkinnedMeshRenderer>();
        Engine.Frame();
        cloths.ForEach(Enter);
        Enter(fadeOut);
        // 2.5 is the light's default intensity of 1 plus three PowerStep raises of 0.5, one for
        // each FlyClothTasks entry; the fade-out cloth's entry adds none.
        Assert.Equal(3f * 0.5f + 1f, Glow.intensity);
        Engine.Run(5.9f);
        Assert.False(manager.SymbolMainGRP.activeSelf);
        Assert.True(fadeOut.GetComponent<Renderer>().material.GetFloat("_DissolveIntensity") > 1f);
        // The symbol group appears between 5.9 and 6.1 s after the entries, once the dissolve is
        // above 1.
        Engine.Run(0.2f);
        Assert.True(manager.SymbolMainGRP.activeSelf);
        // By 7.2 s every cloth, fade-out included, is destroyed.
        Engine.Run(1.1f);
        Assert.True(cloths.All(Gone) && Gone(fadeOut));
    }

    [Fact]
    public void TwoFadingFlyClothsShowThePillarTrigger()
    {
        var manager = Make<PillarRiseTrigManager>();
        var first = Cloth<FlyCloth_FadeOut, SkinnedMeshRenderer>();
        var second = Cloth<FlyCloth_FadeOut, SkinnedMeshRenderer>();
        Engine.Frame();
        Enter(first);
        Engine.Frame();
        Assert.False(manager.PillarRiseTrigger.activeSelf);
        Enter(second);
        Engine.Frame();
        Assert.True(manager.PillarRiseTrigger.activeSelf);
    }

    [Fact]
    public void ThePillarCutsceneSavesCrossingAndMovesThePlayerToTheSpawnPoint()
    {
        var pillar = Trigger<PillarRise>();
        // A distinct spawn point, so the later position check shows that the player really moved
        // there.
        pillar.SpawnPoint.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.False(pillar.FallTriggers.activeSelf);
        Enter(pillar);
        // On entry, Crossed is saved, the fall triggers and the cutscene camera turn on, and the
        // pillar gets "rise".
        Assert.True(PlayerPrefs.HasKey("Crossed") && pillar.FallTriggers.activeSelf && pillar.Cam1.activeSelf);
        Assert.Contains("rise", pillar.risingPillar.triggers);
        Assert.False(Controls.activeSelf);
        Engine.Run(2);
        Assert.Equal(pillar.SpawnPoint.position, Player.transform.position);
        Engine.Run(8);
        // After 10 s in all, controls and the main camera are back.
        Assert.True(Controls.activeSelf && pillar.MainCam.activeSelf && !pillar.Cam1.activeSelf);
    }

    [Fact]
    public void TheLiftPatrolsItsPointsAndGoesBackToTheFirst()
    {
        var lift = Make<PillarLift>();
        lift.MoveSpeed = 25f;
        // Point A stays at the origin and B is at y 10.
        lift.PatrolPoints = new[] { new GameObject("A").transform, new GameObject("B").transform };
        lift.PatrolPoints[1].position = new Vector3(0, 10, 0);
        Engine.Run(0.1f);
        // No Frame call first: the first of these 5 frames runs Awake and Start itself. After 0.1
        // s the lift is past y 9, and 0.1 s later it is below y 1, so it returns to the first
        // point instead of stopping at the last.
        Assert.True(lift.transform.position.y > 9f);
        Engine.Run(0.1f);
        Assert.True(lift.transform.position.y < 1f);
    }

    [Fact]
    public void ACrossingSavedInAnEarlierRunTurnsTheFallTriggersOnFromTheStart()
    {
        // Saved before the trigger exists, as if from an earlier run, so the check comes right
        // after the first frame.
        PlayerPrefs.SetInt("Crossed", 1);
        var pillar = Trigger<PillarRise>();
        Engine.Frame();
        Assert.True(pillar.FallTriggers.activeSelf);
    }

    [Fact]
    public void SixGlowingSymbolsOpenTheExit()
    {
        var manager = Make<SymbolManager>();
        // The test adds the collider so the asserts can read its enabled flag.
        manager.EndTrig.AddComponent<BoxCollider>();
        var symbols = Enumerable.Range(0, 6).Select(_ => Trigger<SymbolGlowTrigger, SphereCollider>()).ToList();
        Engine.Frame();
        symbols.Skip(1).ToList().ForEach(Enter);
        Engine.Frame();
        Assert.False(manager.EndTrig.GetComponent<BoxCollider>().enabled || manager.EndTrigParticles.activeSelf);
        Enter(symbols[0]);
        Engine.Frame();
        Assert.True(manager.EndTrig.GetComponent<BoxCollider>().enabled && manager.EndTrigParticles.activeSelf);
        Assert.True(symbols[0].Symbol.activeSelf);
        Engine.Run(3);
        // After 3 s the trigger script is removed from its object, but the object itself is not
        // destroyed.
        Assert.Null(symbols[0].GetComponent<SymbolGlowTrigger>());
        Assert.False(Gone(symbols[0]));
    }

    [Fact]
    public void TheFinishMakesTheSandfallDisappearSavesChapterTwoAndLoadsChapterThree()
    {
        var finish = Trigger<Finish_PointTrig>();
        Engine.Frame();
        Enter(finish);
        Assert.Contains("disappear", finish.sandfall.triggers);
        Assert.True(finish.Cam3.activeSelf && !Controls.activeSelf);
        // 8 s (400 frames) covers the cutscene, the save of "2" and the load of Chapter3.
        Engine.Run(8);
        Assert.Equal("2", PlayerPrefs.GetString("Completed2"));
        Assert.Equal("Chapter3", SceneManager.GetActiveScene().name);
    }

    /// <summary>A cloth: the script with its renderer, animator and collider.</summary>
    T Cloth<T, TRenderer>() where T : Component, new() where TRenderer : Renderer, new()
    {
        var cloth = Trigger<T>();
        // Fly cloths use a SkinnedMeshRenderer; the tests fetch it as Renderer, which matches
        // either subclass.
        cloth.gameObject.AddComponent<TRenderer>();
        cloth.gameObject.AddComponent<Animator>();
        return cloth;
    }
}
