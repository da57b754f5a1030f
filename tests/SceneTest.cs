using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine whose scene holds the player, the on-screen controls, the fade
/// image and the light power, wired as a level has them.
/// </summary>
public abstract class SceneTest
{
    protected GameObject Player, Controls;
    protected Image Screen;
    protected Light Glow;

    protected SceneTest()
    {
        Engine.Reset("Chapter1");
        BuildLevel();
    }

    protected void BuildLevel()
    {
        Player = new GameObject("Player") { tag = "Player" };
        Player.AddComponent<BoxCollider>();
        Controls = Make<PlayerUI_ControlsHide>().Controls;
        Screen = Make<FadeInOut>().FadeImage;
        Glow = Make<LightPower>().gameObject.AddComponent<Light>();
    }

    /// <summary>An object with the component, each of its empty public fields wired to a new placeholder, and fields named Player to the player.</summary>
    protected T Make<T>(string name = null) where T : Component, new()
    {
        var made = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && !f.IsInitOnly && f.GetValue(made) == null))
            field.SetValue(made, Placeholder(field.FieldType, field.Name));
        return made;
    }

    object Placeholder(Type type, string name)
    {
        if (name == "Player")
            return type == typeof(Transform) ? Player.transform : Player;
        if (type == typeof(GameObject))
            return new GameObject(name);
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return GetType().GetMethod(nameof(Make), BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(type).Invoke(this, new object[] { name });
        return typeof(UnityEngine.Object).IsAssignableFrom(type) ? Activator.CreateInstance(type) : null;
    }

    /// <summary>A trigger: the script with its collider and audio source.</summary>
    protected T Trigger<T, TCollider>() where T : Component, new() where TCollider : Collider, new()
    {
        var made = Make<T>();
        made.gameObject.AddComponent<TCollider>();
        made.gameObject.AddComponent<AudioSource>();
        return made;
    }

    protected T Trigger<T>() where T : Component, new() => Trigger<T, BoxCollider>();

    protected void Enter(Component trigger) => Engine.Enter(Player, trigger.gameObject);

    protected static bool Gone(Component component) => !Engine.Objects.Contains(component.gameObject);

    protected static int Spawned(string prefab) => Engine.Objects.Count(o => o.name == prefab + "(Clone)");
}
