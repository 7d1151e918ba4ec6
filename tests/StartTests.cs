/*
 * These tests cover the game's start and shared rules: the first scene's consent pop-up leading
 * through the loading screen to the menu, the loading screen's scene-number table, the GameManager
 * persisting across a scene load, and a kite choice carried into a later scene's flight.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start, and the rules of the classes the game was missing.</summary>
public class StartTests : HostTest
{
    /// <summary>The first scene: the pop-up script with its consent, exit and rate pop-ups.</summary>
    internal static PopUpScript FirstScene()
    {
        // The animator starts off and the three pop-ups start inactive, so the tests see only what
        // the script turns on.
        var host = Make("PopUp", typeof(Animator));
        host.GetComponent<Animator>().enabled = false;
        var popup = Add<PopUpScript>(host);
        popup.privacy_policy = Make("privacy_policy");
        popup.exit_game = Make("exit_game");
        popup.rate_game = Make("rate_game");
        foreach (var g in new[] { popup.privacy_policy, popup.exit_game, popup.rate_game }) g.SetActive(false);
        popup.anim_sound = Make("anim_sound", typeof(AudioSource)).GetComponent<AudioSource>();
        popup.click_sound = Make("click_sound", typeof(AudioSource)).GetComponent<AudioSource>();
        popup.particles = Make("particles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        return popup;
    }

    [Fact]
    public void Start_goes_from_the_first_scene_through_the_loading_screen_to_the_main_menu()
    {
        // The number is set before the first scene starts; after accepting, the loading screen is
        // still up at 1 s and Main has loaded by 2.1 s.
        LoadingScene.SceneNumber = 100;
        LoadingScreenOnLoad();
        var popup = FirstScene();
        Engine.Frame();
        Assert.True(popup.privacy_policy.activeSelf);

        popup.SendMessage("accept_btn_fun");
        Engine.Frame();
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Engine.Run(1f);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Engine.Run(1.1f);
        Assert.Equal(new[] { "LoadingScene", "Main" }, Engine.ScenesLoaded);
    }

    [Fact]
    public void Loading_screen_loads_the_scene_its_number_names_and_stays_on_an_unknown_number()
    {
        LoadingScreenOnLoad();
        // Number 18 loads "3.EyeShadeScene" about two seconds after the loading screen opens.
        LoadingScene.SceneNumber = 18;
        Application.LoadLevel("LoadingScene");
        Engine.Run(2.1f);
        Assert.Equal("3.EyeShadeScene", Engine.ActiveScene);

        // Number 11 is missing from the table, so the loading screen stays up and logs a line
        // naming the number.
        LoadingScene.SceneNumber = 11;
        Application.LoadLevel("loadingScene");
        Engine.Run(3f);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Assert.Contains(Engine.Log, l => l.Contains("11"));
    }

    [Fact]
    public void Every_scene_number_in_use_names_a_scene_of_the_build()
    {
        LoadingScreenOnLoad();
        // Each number in this list must take the loading screen somewhere else within 2.1 s
        // without logging an error.
        foreach (var n in new[] { 1000, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 100, 12, 13, 14, 15, 16, 17, 18, 19, 20, 22, 23, 24, 25, 26, 27, 28, 101 })
        {
            LoadingScene.SceneNumber = n;
            Application.LoadLevel("LoadingScene");
            Engine.Run(2.1f);
            Assert.NotEqual("LoadingScene", Engine.ActiveScene);
        }
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error"));
    }

    [Fact]
    public void Game_manager_is_one_instance_that_survives_a_scene_load()
    {
        var manager = GameManager.Instance;
        manager.count1 = 2;
        var sceneObject = Make("drum");
        Application.LoadLevel("Main");
        Engine.Frame();
        // The scene object is destroyed by the load, while the same manager, with count1 still 2,
        // lives on.
        Assert.False(sceneObject);
        Assert.Same(manager, GameManager.Instance);
        Assert.Equal(2, GameManager.Instance.count1);
    }

    [Fact]
    public void Free_flight_shows_the_kites_picked_on_the_kite_choice()
    {
        MainCamera();
        Sounds("clicks");
        Particles("Spiral", "Spiral (1)", "Spiral (2)");
        Make("btnindian", typeof(tk2dButton));
        Make("btnpakistani", typeof(tk2dButton));
        var choice = Add<KitesSelection>(Make("KitesSelection"));
        choice.glowindian = Make("glowindian");
        choice.glowpaki = Make("glowpaki");
        choice.IndianKites = Enumerable.Range(1, 10).Select(i => Make("indian" + i)).ToArray();
        choice.PakistanKites = Enumerable.Range(1, 10).Select(i => Make("pakistani" + i)).ToArray();
        // Picking the third and seventh kites must come through as the zero-based entries 2 and 6
        // of the flight's sprite list.
        choice.Selected_Kites_3();
        choice.Select_Kites_7();
        Application.LoadLevel("Compitition");
        Engine.Frame();

        Sprites("kite", "girlKite");
        var sprites = Enumerable.Range(1, 10).Select(i => new Sprite { name = "kite" + i }).ToList();
        var flight = Make("flight");
        // The object stays inactive while the kite list is assigned, so the script's start-up code
        // runs on activation with the list already in place.
        flight.SetActive(false);
        Add<kiteFlyingScript>(flight).kites = sprites;
        flight.SetActive(true);
        Assert.Same(sprites[2], GameObject.Find("kite").GetComponent<SpriteRenderer>().sprite);
        Assert.Same(sprites[6], GameObject.Find("girlKite").GetComponent<SpriteRenderer>().sprite);
    }
}
