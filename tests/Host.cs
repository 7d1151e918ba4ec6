using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: each test starts from a reset engine and makes the objects that
/// its job looks up, by name, with the components that the scripts use.
/// </summary>
public abstract class HostTest
{
    protected HostTest()
    {
        Engine.Reset();
    }

    /// <summary>An object with these components; a child of parent when one is given.</summary>
    protected static GameObject Make(string name, params Type[] components)
    {
        return new GameObject(name, components);
    }

    protected static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>Objects that carry only a sound, one for each name.</summary>
    protected static void Sounds(params string[] names)
    {
        foreach (var n in names) Make(n, typeof(AudioSource));
    }

    /// <summary>Objects that carry only particles, one for each name.</summary>
    protected static void Particles(params string[] names)
    {
        foreach (var n in names) Make(n, typeof(ParticleSystem));
    }

    /// <summary>Objects with a sprite, one for each name.</summary>
    protected static void Sprites(params string[] names)
    {
        foreach (var n in names) Make(n, typeof(SpriteRenderer));
    }

    /// <summary>The main camera, and the 2D Toolkit camera that scenes set to stretch.</summary>
    protected static Camera MainCamera()
    {
        Make("tk2dCamera", typeof(tk2dCamera));
        var cam = Make("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        return cam.GetComponent<Camera>();
    }

    /// <summary>The eighteen click sounds that the shared helpers pick from.</summary>
    protected static readonly string[] ClickSounds = Enumerable.Range(1, 11).Select(i => "click-" + i).Append("Click-12")
        .Concat(Enumerable.Range(1, 6).Select(i => "click_" + i)).ToArray();

    /// <summary>Adds the game's loading screen when "LoadingScene" loads, and hands other scenes to build.</summary>
    protected static void LoadingScreenOnLoad(Action<string> build = null)
    {
        Engine.SceneLoaded = name =>
        {
            if (name == "LoadingScene") Add<LoadingScene>(Make("Loading"));
            else if (build != null) build(name);
        };
    }

    protected static T Add<T>(GameObject go) where T : Component
    {
        return go.AddComponent<T>();
    }

    protected static AudioSource Sound(string name)
    {
        return GameObject.Find(name).GetComponent<AudioSource>();
    }

    /// <summary>A tk2dButton on the object that sends message to target.</summary>
    protected static tk2dButton Button(GameObject go, GameObject target, string message)
    {
        var b = go.GetComponent<tk2dButton>() ?? go.AddComponent<tk2dButton>();
        b.targetObject = target;
        b.messageName = message;
        return b;
    }
}
