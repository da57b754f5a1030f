/*
 * Checks scripts shared across chapters. Each test enters triggers as the tagged player, or as an
 * untagged rock, and advances game time. It then inspects positions, the screen fade, cameras,
 * controls, spawned prefabs and scene loads. Engine.Objects tells what still exists, and an empty
 * list after a death shows the scene was reloaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CommonTests : SceneTest
{
    [Fact]
    public void SpawnTriggersFadeAndMoveThePlayerAndTheTaskFinishSwapsGirlsAndStopsTheTilt()
    {
        var spawn = Trigger<PlayerSpawnTrigger>();
        spawn.SpawnPoint.position = new Vector3(1, 0, 0);
        var point = Trigger<TrigPoint>();
        point.SpawnPoint.position = new Vector3(2, 0, 0);
        var finish = Trigger<TriggerTask1Finish>();
        finish.SpawnPoint.position = new Vector3(3, 0, 0);
        var tilt = Player.AddComponent<AccelerometerInput>();
        // A MoveSpeed of zero keeps tilt movement out of the position asserts below.
        tilt.MoveSpeed = 0;
        Engine.Frame();
        Assert.False(Controls.activeSelf || finish.Girl1.activeSelf);

        Enter(spawn);
        // Two seconds after entering, the screen is fully black and the player stands on the spawn
        // point; by 6.1 s it has faded clear again.
        Engine.Run(2);
        Assert.Equal(1f, Screen.color.a, 3);
        Assert.Equal(spawn.SpawnPoint.position, Player.transform.position);
        Engine.Run(4.1f);
        Assert.Equal(0f, Screen.color.a, 3);

        Enter(point);
        Engine.Run(3);
        Assert.True(point.Set2.activeSelf && !point.Set1.activeSelf);
        Assert.Equal(point.SpawnPoint.position, Player.transform.position);

        Enter(finish);
        // The task finish swaps Girl2 for Girl1 and Set_1 for Set_2 at once, with no wait. It also
        // brings back the controls and disables tilt input.
        Assert.True(finish.Girl1.activeSelf && !finish.Girl2.activeSelf && finish.Set_2.activeSelf && !finish.Set_1.activeSelf);
        Assert.Equal(finish.SpawnPoint.position, Player.transform.position);
        Assert.True(Controls.activeSelf && !tilt.enabled);
    }

    [Fact]
    public void DeathReloadsTheActiveScene()
    {
        var death = Trigger<DeadTrig>();
        PlayerPrefs.SetString("Completed1", "1");
        Enter(death);
        Engine.Frame();
        Assert.Empty(Engine.Objects);
        Assert.Equal("Chapter1", SceneManager.GetActiveScene().name);
        // The save entry set before death survives the reload of Chapter1, the scene the engine
        // was reset to.
        Assert.Equal("1", PlayerPrefs.GetString("Completed1"));
    }

    [Fact]
    public void TheEnemyTurnsItsLightRedOnThePlayerDestroysItThenPauses()
    {
        var enemy = Trigger<EnemyFoundTrigger>();
        enemy.target.position = new Vector3(10, 0, 0);
        enemy.pauseScript.PauseMenu.SetActive(false);
        Engine.Frame();
        Enter(enemy);
        Assert.Equal(Color.red, enemy.SpotLight.color);
        Engine.Run(1);
        // With the target at x = 10, a light forward of (1, 0, 0) after one second means the light
        // turned to face the target.
        Assert.Equal(1f, enemy.Light.forward.x, 3);
        Engine.Run(1.5f);
        // By 2.5 s the player is destroyed; by 4.5 s the controls are hidden, the pause menu is
        // shown and the time scale is 0.
        Assert.DoesNotContain(Player, Engine.Objects);
        Engine.Run(2);
        Assert.False(Controls.activeSelf);
        Assert.True(enemy.pauseScript.PauseMenu.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheEndShowsItsCameraAndLoadsTheEndScene()
    {
        var end = Trigger<THEEND_trigger>();
        Engine.Frame();
        Enter(end);
        Assert.True(end.CamEnd.activeSelf);
        Engine.Run(2);
        Assert.Equal("EndScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PropsSpinArePickedUpShowOnlyWhileThePlayerIsInsideAndDissolveIn()
    {
        var spin = Make<Spin>();
        var power = Trigger<PowerTrig>();
        var hide = Trigger<AnimationHide>();
        var animation = hide.gameObject.AddComponent<Animation>();
        var fly = Trigger<FlyButtonTrigger>();
        var fade = Make<ShaderFadeInScript>();
        fade.gameObject.AddComponent<MeshRenderer>();
        Engine.Frame();
        Assert.False(animation.enabled || fly.FlyButton.enabled);
        Assert.Equal(1f, fade.GetComponent<Renderer>().material.GetFloat("_DissolveIntensity"));

        Enter(power);
        Enter(hide);
        Enter(fly);
        Assert.True(animation.enabled && fly.FlyButton.enabled);
        Engine.Exit(Player, hide.gameObject);
        Engine.Exit(Player, fly.gameObject);
        // Leaving the hide and fly triggers turns the animation and the fly button off again.
        Assert.False(animation.enabled || fly.FlyButton.enabled);
        fade.INN = true;
        Engine.Run(0.2f);
        Assert.True(Gone(power));
        // Within 0.2 s of INN being set, the power pickup is gone and the dissolve value has gone
        // from 1 to 0.5.
        Assert.Equal(0.5f, fade.GetComponent<Renderer>().material.GetFloat("_DissolveIntensity"), 3);
        Engine.Run(0.78f);
        // After 0.98 s the spin's forward is (−0.866, 0, 0.5), a turn of 60 degrees toward −x.
        Assert.Equal(-0.866f, spin.transform.forward.x, 3);
        Assert.Equal(0.5f, spin.transform.forward.z, 3);
    }

    [Fact]
    public void ACutsceneOrCountEnteredAgainDoesNotRunAgain()
    {
        var task = Trigger<C1Task1>();
        var manager = Make<Task_manager>();
        var cutscene = Trigger<Task3_ManagerFade>();
        Make<ClothManager>();
        var cloth = Trigger<ClothTrigs>();
        cloth.gameObject.AddComponent<MeshRenderer>();
        cloth.gameObject.AddComponent<Animator>();
        Engine.Frame();
        // Each trigger is entered twice in a row, and the second pass must have no further effect.
        foreach (Component trigger in new Component[] { task, cutscene, cloth, task, cutscene, cloth })
            Enter(trigger);
        Engine.Run(6);
        // One JumpPowerPrefab clone, a task count of 1 and one entry in the cloth manager's static
        // list show that each repeat was ignored.
        Assert.Equal(1, Spawned("JumpPowerPrefab"));
        Assert.Equal(1, manager.TaskCount);
        Assert.Equal(1, ClothManager.clothmngr.Count);
    }

    [Fact]
    public void TriggersEnteredBySomethingElseThanThePlayerStayAsTheyWere()
    {
        var rock = new GameObject("Rock");
        rock.AddComponent<BoxCollider>();
        var symbol = Trigger<SymbolTrigger, SphereCollider>();
        Make<C1TaskManger>();
        var pillar = Trigger<PillarRise>();
        var death = Trigger<DeadTrig>();
        var gate = Trigger<C1Task4>();
        var path = Make<PathRise>();
        path.gameObject.AddComponent<MeshRenderer>();
        path.gameObject.AddComponent<BoxCollider>();
        Engine.Frame();
        foreach (Component trigger in new Component[] { symbol, pillar, death, gate })
            Engine.Enter(rock, trigger.gameObject);
        Engine.CollisionEnter(rock, path.gameObject);
        Engine.Run(3.1f);
        // Nothing reacts to the rock: the symbol stays hidden and present, the fall triggers stay
        // off, no Crossed key is saved, the gate keeps the main camera and controls, the path
        // keeps its normal texture and no reload empties the scene.
        Assert.False(symbol.Symbol.activeSelf || Gone(symbol) || pillar.FallTriggers.activeSelf || PlayerPrefs.HasKey("Crossed"));
        Assert.True(gate.MainCam.activeSelf && Controls.activeSelf);
        Assert.Same(path.PathRise_NormalTexture, path.GetComponent<MeshRenderer>().material.mainTexture);
        Assert.NotEmpty(Engine.Objects);
    }
}
