// The start: does the host's part that Unity does. It makes each scene's objects by name with
// the components its scripts look up, adds the game's own scripts, runs frames on game time and
// makes the clicks a player makes, from the first scene of the scene list through the loading
// screen to the main menu, and from its play button through the loading screen to the mode choice.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

static class Program
{
    static GameObject Make(string name, params Type[] components) { return new GameObject(name, components); }

    static void Main()
    {
        Engine.Reset();
        Engine.SceneLoaded = Build;
        Build(Engine.ActiveScene);

        Engine.Run(1f);
        var popup = GameObject.Find("PopUp").GetComponent<PopUpScript>();
        Console.WriteLine("privacy pop-up shown: " + popup.privacy_policy.activeSelf);
        Console.WriteLine("click: accept");
        popup.accept_btn_fun();
        Console.WriteLine("saved privacy_policy_scene = " + PlayerPrefs.GetInt("privacy_policy_scene"));
        Engine.Run(3f);
        Console.WriteLine("banner showing: " + Advertisement.Banner.isShowing + " at " + Advertisement.Banner.position);

        Console.WriteLine("click: play");
        GameObject.Find("MainMenu").SendMessage("playbtn");
        Console.WriteLine("click sound playing: " + GameObject.Find("clickbtn").GetComponent<AudioSource>().isPlaying);
        Engine.Run(4f);
        Console.WriteLine("music kept across the load: " + (GameObject.Find("bg") != null));
        Console.WriteLine("scenes: " + string.Join(" -> ", Engine.ScenesLoaded));
    }

    /// <summary>Makes the objects of the scene that has just loaded.</summary>
    static void Build(string scene)
    {
        Console.WriteLine("scene: " + scene);
        if (scene == "PrivacyPolicyScene")
        {
            var host = Make("PopUp", typeof(Animator));
            host.GetComponent<Animator>().enabled = false;
            var popup = host.AddComponent<PopUpScript>();
            popup.privacy_policy = Make("privacy_policy");
            popup.exit_game = Make("exit_game");
            popup.rate_game = Make("rate_game");
            popup.privacy_policy.SetActive(false);
            popup.exit_game.SetActive(false);
            popup.rate_game.SetActive(false);
            popup.anim_sound = Make("anim_sound", typeof(AudioSource)).GetComponent<AudioSource>();
            popup.click_sound = Make("click_sound", typeof(AudioSource)).GetComponent<AudioSource>();
            popup.particles = Make("particles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        }
        else if (scene == "LoadingScene")
        {
            Make("Loading").AddComponent<LoadingScene>();
        }
        else if (scene == "Main")
        {
            Make("tk2dCamera", typeof(tk2dCamera));
            Make("clickbtn", typeof(AudioSource));
            Make("rate", typeof(ParticleSystem));
            Make("more", typeof(ParticleSystem));
            var music = Make("bg", typeof(AudioSource));
            music.transform.SetParent(Make("sound").transform);
            music.GetComponent<AudioSource>().Play();
            var menu = Make("MainMenu").AddComponent<MainMenu>();
            menu.arm = Make("arm");
            menu.title = Make("title");
            menu.rate_us = Make("rate_us");
            menu.more_game = Make("more_game");
            menu.hit1 = Make("hit1", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        }
        else if (scene == "ModeSelectionScene")
        {
            Make("tk2dCamera", typeof(tk2dCamera));
            var choice = Make("Charki").AddComponent<Charki_Button>();
            choice.normal = Make("normal", typeof(Animator));
            choice.special = Make("special", typeof(Animator));
            choice.audio = Make("audio", typeof(AudioSource)).GetComponent<AudioSource>();
        }
    }
}
