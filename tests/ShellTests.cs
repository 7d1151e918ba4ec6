/*
 * Exercises the menu pop-ups, consent screen, banner, small scene scripts and three shared helper
 * classes inside a simulated engine. Each fact builds objects, drives keys, touches and time
 * through Engine, then checks scene loads, opened URLs, play counts and transforms. Most helper
 * checks are tables of (call, expected result) pairs: each entry gets its own fresh object, so a
 * single stretch of engine time checks every variant at once. Engine state carries over between
 * steps, so the order of frames, presses and touches within a fact matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using C = torvatro.Config;
using E = ralsanix.elnerex;
using W = evdavex.Welmedex_Garririo;

/// <summary>Consent, back-key pop-ups, banners, small scene scripts and the shared helpers.</summary>
public class ShellTests : HostTest
{
    /// <summary>A script that only runs the helpers' coroutines.</summary>
    public class Runner : MonoBehaviour { }

    /// <summary>
    /// GameObject.Find only returns active objects, so this yields null for anything deactivated;
    /// the switch-helper fact relies on that.
    /// </summary>
    static GameObject G(string name) { return GameObject.Find(name); }

    /// <summary>
    /// Compares by the length of the difference, so all three axes together must be within 0.001
    /// units.
    /// </summary>
    static void Near(Vector3 want, Vector3 got) { Assert.True((want - got).magnitude < 1e-3f, want + " != " + got); }

    /// <summary>
    /// Allows 0.01 either way, e.g. Near(15, 15.004f) passes and Near(15, 15.02f) fails.
    /// </summary>
    static void Near(float want, float got) { Assert.InRange(got, want - 0.01f, want + 0.01f); }

    static void Escape()
    {
        // The key is held for exactly one frame and then released, so a script polling for a
        // key-down sees one press rather than one per frame.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Engine.ReleaseKey(KeyCode.Escape);
    }

    /// <summary>The pop-up script started on the scene of that build index.</summary>
    static PopUpScript PopUpOn(int index)
    {
        // Loads the build index first and runs a frame so the new scene is active before the
        // pop-up script is fetched.
        Application.LoadLevel(index);
        Engine.Frame();
        var popup = StartTests.FirstScene();
        // A second frame lets the fetched script run its start-up against the loaded scene before
        // the caller sends keys or messages.
        Engine.Frame();
        return popup;
    }

    [Fact]
    public void Consent_is_asked_on_the_first_run_and_once_accepted_the_first_scene_goes_straight_on()
    {
        // On a fresh run no consent pref exists, so the privacy panel, animator and particles are
        // all expected to be on.
        var popup = StartTests.FirstScene();
        Engine.Frame();
        Assert.True(popup.privacy_policy.activeSelf);
        Assert.True(popup.GetComponent<Animator>().enabled);
        Assert.True(popup.particles.isPlaying);

        // Accepting plays one click, stores 1 under the privacy pref and moves on to LoadingScene
        // after one frame.
        popup.SendMessage("accept_btn_fun");
        Assert.Equal(1, popup.click_sound.PlayCount);
        Assert.Equal(1, PlayerPrefs.GetInt("privacy_policy_scene"));
        Engine.Frame();
        Assert.Equal("LoadingScene", Engine.ActiveScene);

        // With the pref now 1, loading index 0 again must leave the panel hidden and the particles
        // stopped.
        popup = PopUpOn(0);
        Assert.False(popup.privacy_policy.activeSelf);
        Assert.False(popup.particles.isPlaying);
        // The load history shows index 0 recorded as PrivacyPolicyScene, with LoadingScene loaded
        // both before and after it.
        Assert.Equal(new[] { "LoadingScene", "PrivacyPolicyScene", "LoadingScene" }, Engine.ScenesLoaded);
    }

    [Fact]
    public void Back_key_on_the_main_menu_opens_the_exit_pop_up_whose_buttons_close_quit_and_open_links()
    {
        // Build index 2 is the main menu, where the back key shows the exit panel rather than the
        // rate panel.
        var popup = PopUpOn(2);
        popup.In_House_Game_links = new[] { "https://one.example", "https://two.example" };
        Escape();
        Assert.True(popup.anim_sound.isPlaying);
        Assert.True(popup.exit_game.activeSelf);
        Assert.False(popup.rate_game.activeSelf);
        Assert.True(popup.GetComponent<Animator>().enabled);
        Assert.True(popup.particles.isPlaying);

        // Closing the pop-up must switch its animator off and leave the scale at (0, 0, 1),
        // collapsed in x and y.
        popup.SendMessage("no_btn");
        Assert.False(popup.exit_game.activeSelf);
        Assert.False(popup.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(0, 0, 1), popup.transform.localScale);

        foreach (var m in new[] { "rate_btn_fun", "more_btn_fun", "privacy_btn_fun" }) popup.SendMessage(m);
        // An argument of 2 is expected to open the second in-house link, so the index counts from
        // one.
        popup.SendMessage("In_House_Advertisement", 2);
        Assert.Equal(new[]
        {
            "https://play.google.com/store/apps/details?id=com.examplestudio.wedding.royal.makeup.salon",
            "https://play.google.com/store/apps/developer?id=Example+Studio",
            "https://examplestudio.example/privacy_policy", "https://two.example"
        }, Engine.OpenedUrls);
        popup.SendMessage("exit_game_btn_fun");
        Assert.True(Engine.QuitCalled);
        // Six clicks: no, rate, more, privacy, in-house advertisement and exit, each playing the
        // click sound once.
        Assert.Equal(6, popup.click_sound.PlayCount);
    }

    [Fact]
    public void Back_key_on_a_later_scene_opens_the_rate_pop_up_and_does_nothing_on_the_first_scene()
    {
        var popup = StartTests.FirstScene();
        Engine.Frame();
        // On the first scene the back key must neither open a panel nor play the pop-up animation
        // sound.
        Escape();
        Assert.False(popup.exit_game.activeSelf || popup.rate_game.activeSelf);
        Assert.Equal(0, popup.anim_sound.PlayCount);

        // Build index 3 is a later scene, where the back key opens the rate panel instead of the
        // exit panel.
        popup = PopUpOn(3);
        Escape();
        Assert.True(popup.anim_sound.isPlaying);
        Assert.True(popup.rate_game.activeSelf);
        Assert.False(popup.exit_game.activeSelf);
        Assert.True(popup.GetComponent<Animator>().enabled);

        popup.SendMessage("Cancle");
        Assert.False(popup.rate_game.activeSelf);
        Assert.False(popup.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(0, 0, 1), popup.transform.localScale);

        // The expected count of 1 after both Cancle and later_btn_fun means only the later button
        // plays the click sound.
        popup.SendMessage("later_btn_fun");
        Engine.Frame();
        Assert.Equal("Main", Engine.ActiveScene);
        Assert.Equal(1, popup.click_sound.PlayCount);
    }

    [Fact]
    public void Exit_pop_up_opens_in_a_listed_colour_over_the_set_buttons_and_its_buttons_work()
    {
        // The background needs a RectTransform and an Image because the pop-up sets its colour
        // through the Image.
        var bg = Make("ExitPopBg", typeof(RectTransform), typeof(Image));
        var exit = Add<ExitPopUp>(Make("ExitPopUp", typeof(AudioSource)));
        exit.ExitPopBg = bg;
        exit.playOfMainPage = Make("play");
        exit.rateOfMainPage = Make("rate");
        exit.buttonAudioSource = exit.GetComponent<AudioSource>();
        exit.arrayOfColors = new[] { new Color(1, 0, 0), new Color(0, 0, 1), new Color(1, 1, 0), new Color(0, 1, 1) };
        exit.RateUs_Android = "https://rate.example";
        exit.MoreFun_Android = "https://more.example";
        // A frame with no key held must leave the background hidden.
        Engine.Frame();
        Assert.False(bg.activeSelf);

        // The key stays down here, unlike Escape(), so the following frames check that holding it
        // keeps the colour picked on the first frame.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        var colour = bg.GetComponent<Image>().color;
        Assert.Contains(colour, exit.arrayOfColors);
        // Ten held frames must keep the same colour, so the colour is picked once per press, not
        // once per frame.
        for (int i = 0; i < 10; i++)
        {
            Engine.Frame();
            Assert.Equal(colour, bg.GetComponent<Image>().color);
        }
        Engine.ReleaseKey(KeyCode.Escape);
        Assert.True(bg.activeSelf);
        // While the pop-up shows, the main page's play and rate buttons are expected to be hidden.
        Assert.False(exit.playOfMainPage.activeSelf || exit.rateOfMainPage.activeSelf);

        // Closing must hide the background, reset its colour to white and bring back both main
        // page buttons.
        exit.SendMessage("NoButton");
        Assert.False(bg.activeSelf);
        Assert.Equal(Color.white, bg.GetComponent<Image>().color);
        Assert.True(exit.playOfMainPage.activeSelf && exit.rateOfMainPage.activeSelf);

        exit.SendMessage("rateButton");
        exit.SendMessage("moreFunButton");
        Assert.Equal(new[] { "https://rate.example", "https://more.example" }, Engine.OpenedUrls);
        exit.SendMessage("YesButton");
        Assert.True(Engine.QuitCalled);
        // Four clicks: no, rate, more and yes.
        Assert.Equal(4, exit.buttonAudioSource.PlayCount);
    }

    [Fact]
    public void Back_key_loads_the_set_scene()
    {
        Add<BackButton>(Make("back")).goToScene = "ModeSelectionScene";
        Engine.Frame();
        // No frame without the key loads anything; the scene changes only on the back key.
        Assert.Empty(Engine.ScenesLoaded);
        Escape();
        Assert.Equal("ModeSelectionScene", Engine.ActiveScene);
    }

    [Fact]
    public void Banner_shows_at_the_bottom_right_hides_and_moves_to_where_a_scene_shows_it()
    {
        // Starting the banner script is expected to show the banner at the bottom right.
        Add<ShowAdsBanner>(Make("ads"));
        Engine.Frame();
        Assert.True(Advertisement.Banner.isShowing);
        Assert.Equal(BannerPosition.BOTTOM_RIGHT, Advertisement.Banner.position);
        ElneRexAds.Hide_Banner();
        Assert.False(Advertisement.Banner.isShowing);

        // The glow object exists before LastSceneScript starts, and that scene is expected to show
        // the banner again at the top centre.
        Make("play-button-glow", typeof(Animator));
        Add<LastSceneScript>(Make("castle"));
        Engine.Frame();
        Assert.True(Advertisement.Banner.isShowing);
        Assert.Equal(BannerPosition.TOP_CENTER, Advertisement.Banner.position);
    }

    [Fact]
    public void Sound_plays_while_the_screen_is_held()
    {
        var sound = Make("sound", typeof(AudioSource)).GetComponent<AudioSource>();
        Add<NewBehaviourScript>(Make("holder")).sound = sound;
        // The touch stays down through the run below, so Play must be called once and the sound
        // must keep playing until the finger lifts.
        Engine.TouchDown(new Vector3(100, 100));
        Engine.Frame();
        Assert.True(sound.isPlaying);
        Engine.Run(0.5f);
        Assert.True(sound.isPlaying);
        Assert.Equal(1, sound.PlayCount);
        Engine.TouchUp(new Vector3(100, 100));
        Engine.Frame();
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void Spinner_turns_speed_degrees_about_z_each_frame_whatever_the_frame_time()
    {
        // Three frames at 5 degrees each must give 15, even though the last two have times of 0.1
        // and 0.5 seconds.
        var spinner = Add<RotationZ>(Make("spinner"));
        spinner.speed = 5;
        Engine.Frame();
        Engine.Frame(0.1f);
        Engine.Frame(0.5f);
        Near(15, spinner.transform.eulerAngles.z);
    }

    /// <summary>A screen point for a world point (72 pixels a unit on the 1280x720 screen).</summary>
    static Vector3 At(float x, float y) { return new Vector3(640 + x * 72, 360 + y * 72); }

    /// <summary>The painter, a face to paint (a 4x4 box at the middle) and a colour bar to its right.</summary>
    static GameObject Painter()
    {
        // A main camera is needed to turn the screen points from At into world points.
        MainCamera();
        var painter = Make("painter");
        Add<dotGenerator>(painter).dot = Make("dot", typeof(SpriteRenderer));
        // The face's 4x4 box spans -2 to 2 on x and y, so (0, 4) lies outside it and (1, 1)
        // inside.
        Make("face", typeof(SpriteRenderer), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(4, 4, 1);
        var bar = Make("bar", typeof(SpriteRenderer), typeof(BoxCollider));
        // The colorBars tag is what sets the bar apart from the face; the bar sits at x = 5, clear
        // of the face.
        bar.tag = "colorBars";
        bar.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        return painter;
    }

    [Fact]
    public void A_touch_places_a_green_dot_on_the_painter_that_follows_the_finger_off_the_colour_bars()
    {
        var painter = Painter().transform;
        Engine.TouchDown(At(-1, -1));
        Engine.Frame();
        // The first touch makes a dot as the painter's first child, expected to be green and at
        // the finger.
        var dot = painter.GetChild(0);
        Assert.Equal(Color.green, dot.GetComponent<Renderer>().material.color);
        Near(new Vector3(-1, -1), (Vector2)dot.position);

        Engine.TouchMove(At(1, 1));
        Engine.Frame();
        Near(new Vector3(1, 1), (Vector2)dot.position);
        // Moving onto the bar at (5, 0) must leave the dot where it was, at (1, 1).
        Engine.TouchMove(At(5, 0));
        Engine.Frame();
        Near(new Vector3(1, 1), (Vector2)dot.position);

        // Leaving the face at (0, 4) and coming back at (0, 1) must add a second dot at the new
        // point rather than move the first.
        Engine.TouchMove(At(0, 4));
        Engine.Frame();
        Engine.TouchMove(At(0, 1));
        Engine.Frame();
        Assert.Equal(2, painter.childCount);
        Near(new Vector3(0, 1), (Vector2)painter.GetChild(1).position);

        // Lifting after a drag adds no dot and leaves the face's sprite white.
        Engine.TouchUp(At(1, 0));
        Engine.Frame();
        Assert.Equal(2, painter.childCount);
        Assert.Equal(Color.white, G("face").GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void A_tap_colours_the_object_under_it_green_once_but_not_a_colour_bar()
    {
        var painter = Painter();
        Action<float, float> tap = (x, y) =>
        {
            Engine.TouchDown(At(x, y));
            Engine.Frame();
            Engine.TouchUp(At(x, y));
            Engine.Frame();
        };
        // A tap on the bar must not colour it.
        tap(5, 0);
        Assert.Equal(Color.white, G("bar").GetComponent<SpriteRenderer>().color);

        var face = G("face").GetComponent<SpriteRenderer>();
        // A tap on the face colours it green and adds no dot to the painter.
        tap(1, 1);
        Assert.Equal(Color.green, face.color);
        Assert.Equal(0, painter.transform.childCount);
        // After the colour is reset, 0.2 seconds with no new touch must leave it white, so one tap
        // colours only once.
        face.color = Color.white;
        Engine.Run(0.2f);
        Assert.Equal(Color.white, face.color);
    }

    [Fact]
    public void Move_helpers_end_where_sent_after_their_time_in_world_space_and_config_ones_in_parent_space()
    {
        // Every moved object is made as a child of the stage at (10, 10, 0), so world and
        // parent-space targets differ.
        Make("stage").transform.position = new Vector3(10, 10, 0);
        Make("target").transform.position = new Vector3(-4, 4, 0);
        Make("next");
        // The x and y expectations keep the stage's other coordinate: moving x to 3 gives (3, 10,
        // 0).
        Vector3 xy = new Vector3(1, 2, 0), x = new Vector3(3, 10, 0), y = new Vector3(10, 3, 0);
        // The config entries are expected to end at the stage's position plus the offset, e.g. (1,
        // 2) gives (11, 12, 0); the others end at the world point given.
        var moves = new (Action<string> send, Vector3 end)[]
        {
            (n => E.move(n, 1, 2, 1), xy), (n => E.move(G(n), 1, 2, 1), xy),
            (n => E.move_x(n, 3, 1), x), (n => E.move_y(G(n), 3, 1), y),
            (n => E.move_to(n, "target", 1), new Vector3(-4, 4, 0)), (n => E.move_to(G(n), G("target"), 1), new Vector3(-4, 4, 0)),
            (n => W.HorizontalItween(G(n), 3, 1), x), (n => W.HorizontalItween_bounce(n, 3), x),
            (n => W.VerticalItween(n, 3, 1), y), (n => W.VerticalItween_bounce(n, 3), y),
            (n => W.ItweenXY(n, 1, 2, 1), xy), (n => W.ItweenXY(G(n), 1, 2, 1), xy),
            (n => C.move_obj(n, 1, 2, 1), new Vector3(11, 12, 0)), (n => C.move_gameObject(G(n), 1, 2, 1), new Vector3(11, 12, 0)),
            (n => C.move_obj_x(n, 3, 1), new Vector3(13, 10, 0)), (n => C.move_obj_y(n, 3, 1), new Vector3(10, 13, 0)),
        };
        for (int i = 0; i < moves.Length; i++)
        {
            Make("m" + i, G("stage"));
            // Every object gets its own name so the calls that take a name and those that take the
            // object each find their own target.
            moves[i].send("m" + i);
        }
        // This call is expected to bring the object named next to (3, 0, 0) within the same time
        // as the others.
        W.nextItween(3);
        Engine.Run(0.5f);
        // Half way through, m0 is expected at the midpoint of (10, 10) and (1, 2), which is (5.5,
        // 6, 0).
        Near(new Vector3(5.5f, 6, 0), G("m0").transform.position);
        // A further 0.6 seconds, 1.1 in all, passes the one-second run time so every object must
        // be at its end.
        Engine.Run(0.6f);
        for (int i = 0; i < moves.Length; i++) Near(moves[i].end, G("m" + i).transform.position);
        Near(new Vector3(3, 0, 0), G("next").transform.position);
    }

    [Fact]
    public void Rotate_and_scale_helpers_end_at_the_angle_or_size_asked_after_their_time()
    {
        var stage = Make("stage");
        // The stage is turned 30 degrees about z and doubled in size, which the rotation and scale
        // targets must see through.
        stage.transform.rotation = Quaternion.Euler(0, 0, 30);
        stage.transform.localScale = new Vector3(2, 2, 1);
        // Most entries expect a world angle of 90, while the local ones expect 30 + 90 = 120
        // because the stage's turn is added.
        var turns = new (Action<string> send, float worldZ)[]
        {
            (n => E.rotate(n, 90, 1), 90), (n => E.rotate(G(n), 90, 1), 90),
            (n => W.rotation(n, 90, 1), 90), (n => W.RotateTo(n, 90, 1), 90),
            (n => C.z_rotate(n, 90, 1), 90), (n => C.z_rotate_local(n, 90, 1), 120),
            (n => W.tyre_rotation(n, 180, 90), 120),
        };
        // Scale targets are checked as local scale, so the stage's doubling does not change the
        // expected values.
        var sizes = new (Action<string> send, Vector3 end)[]
        {
            (n => E.scale(n, 2, 3, 1), new Vector3(2, 3, 1)), (n => E.scale(G(n), 2, 3, 1), new Vector3(2, 3, 1)),
            (n => E.scale_x(G(n), 2, 1), new Vector3(2, 1, 1)), (n => E.scale_y(n, 3, 1), new Vector3(1, 3, 1)),
            (n => W.Scale_xy(n, 2, 1), new Vector3(2, 2, 1)), (n => W.Scale_xy(G(n), 2, 1), new Vector3(2, 2, 1)),
            (n => W.Scale_x(n, 2, 1), new Vector3(2, 1, 1)), (n => W.Scale_y(G(n), 3, 1), new Vector3(1, 3, 1)),
            (n => C.scale_obj(n, 2, 3, 1), new Vector3(2, 3, 1)), (n => C.scale_obj_y(n, 3, 1), new Vector3(1, 3, 1)),
        };
        for (int i = 0; i < turns.Length; i++) { Make("r" + i, stage); turns[i].send("r" + i); }
        for (int i = 0; i < sizes.Length; i++) { Make("s" + i, stage); sizes[i].send("s" + i); }
        Engine.Run(0.5f);
        // Half way through, r0 is expected between the stage's 30 and the target 90, at 60
        // degrees.
        Near(60, G("r0").transform.eulerAngles.z);
        Engine.Run(0.6f);
        for (int i = 0; i < turns.Length; i++) Near(turns[i].worldZ, G("r" + i).transform.eulerAngles.z);
        for (int i = 0; i < sizes.Length; i++) Near(sizes[i].end, G("s" + i).transform.localScale);
    }

    [Fact]
    public void Looped_tweens_keep_going_until_stopped_and_pop_stop_ends_the_pulse_at_full_size()
    {
        // Each entry starts a looping tween on its own object; none of them is expected to finish
        // on its own.
        var loops = new Action<string>[]
        {
            n => E.rotate_by(n, 180), n => E.rotate_by(G(n), 180),
            n => E.shake(n, 20, 20, 1), n => E.shake(G(n), 20, 20, 1), n => E.shake_x(n, 20, 1), n => E.shake_y(G(n), 20, 1),
            n => E.shake_z(n, 20, 1),
            n => E.pop_up(n), n => E.pop_up(G(n)),
            n => W.indicator_movement_x(n), n => W.indicator_movement_y(n), n => W.indicator_movement_xy(n, 2, 2, 1),
            n => W.HorizontalItweenLooped(n, 4, 2), n => W.Shake_Rotation(n, 20),
            n => C.move_obj_loop(n, 1, 2, 1), n => C.scale_obj_loop(n, 2, 2, 1), n => C.z_rotate_local_pingpong(n, 40, 1),
        };
        // A pose is position, angles and scale as one string, so any change in any of them is
        // caught by a single comparison.
        Func<int, string> pose = i =>
        {
            var t = G("l" + i).transform;
            return t.position + " " + t.eulerAngles + " " + t.localScale;
        };
        for (int i = 0; i < loops.Length; i++) { Make("l" + i); loops[i]("l" + i); }
        // After 3.03 seconds, past any one-second cycle, a further 0.1 seconds must still change
        // every pose, so the loops keep going.
        Engine.Run(3.03f);
        var before = Enumerable.Range(0, loops.Length).Select(pose).ToList();
        Engine.Run(0.1f);
        for (int i = 0; i < loops.Length; i++) Assert.NotEqual(before[i], pose(i));

        // Once stopped, half a second must leave every pose as it was.
        for (int i = 0; i < loops.Length; i++) iTween.Stop(G("l" + i));
        before = Enumerable.Range(0, loops.Length).Select(pose).ToList();
        Engine.Run(0.5f);
        Assert.Equal(before, Enumerable.Range(0, loops.Length).Select(pose));

        // The pulse is started again on the first two objects so stopping it can be checked by
        // name and by object.
        E.pop_up("l0");
        E.pop_up("l1");
        Engine.Run(1.23f);
        E.pop_Stop("l0");
        E.pop_Stop(G("l1"));
        // A second after the stop both objects must be back at scale one rather than wherever the
        // pulse was.
        Engine.Run(1f);
        Near(Vector3.one, G("l0").transform.localScale);
        Near(Vector3.one, G("l1").transform.localScale);
    }

    [Fact]
    public void Path_moves_follow_the_named_path_and_the_call_out_springs_in_and_back()
    {
        var path = Add<iTweenPath>(Make("path"));
        path.pathName = "Walk";
        // The path runs through (2, 0, 0) and then (2, 2, 0); with a two-second walk the objects
        // are expected at the first node after one second.
        path.nodes = new List<Vector3> { new Vector3(2, 0, 0), new Vector3(2, 2, 0) };
        var walks = new Action<string>[] { n => E.move_path(n, "Walk", 2), n => E.move_path(G(n), "Walk", 2), n => W.PathItween(n, "Walk", 2) };
        for (int i = 0; i < walks.Length; i++) { Make("w" + i); walks[i]("w" + i); }
        var callout = Make("callout");
        callout.transform.position = new Vector3(0, 4, 0);
        // Runner exists only to host the call-out coroutine; the call-out starts at y = 4.
        Add<Runner>(Make("runner")).StartCoroutine(E.call_out_fun(callout));

        Engine.Run(1);
        for (int i = 0; i < walks.Length; i++) Near(path.nodes[0], G("w" + i).transform.position);
        // After one second the call-out is expected to have gone down to y = 1.
        Near(1, callout.transform.position.y);
        // At 2.1 seconds, past the two-second walk time, every walker must be at the last node.
        Engine.Run(1.1f);
        for (int i = 0; i < walks.Length; i++) Near(path.nodes[1], G("w" + i).transform.position);
        Engine.Run(1f);
        // At 3.1 seconds the call-out must be back at its start height of 4.
        Near(4, callout.transform.position.y);
    }

    [Fact]
    public void Switch_helpers_turn_the_named_objects_components_off_and_on_and_miss_inactive_names()
    {
        // One object carries all four switched components so each table entry can read its own
        // component's enabled flag.
        var g = Make("thing", typeof(Animator), typeof(BoxCollider), typeof(tk2dButton), typeof(SpriteRenderer));
        Func<bool> anim = () => g.GetComponent<Animator>().enabled, box = () => g.GetComponent<BoxCollider>().enabled,
            button = () => g.GetComponent<tk2dButton>().enabled, sprite = () => g.GetComponent<SpriteRenderer>().enabled;
        var flips = new (Func<bool> read, Action off, Action on)[]
        {
            (anim, () => W.disable_animator("thing"), () => W.enable_animator("thing")),
            (anim, () => W.disable_animator(g), () => W.enable_animator(g)),
            (anim, () => C.animation_bool("thing", false), () => C.animation_bool("thing", true)),
            (box, () => E.col_off("thing"), () => E.col_on("thing")), (box, () => E.col_off(g), () => E.col_on(g)),
            (box, () => W.disable_boxcollider("thing"), () => W.enable_boxcollider("thing")),
            (box, () => C.box_collider_bool("thing", false), () => C.box_collider_bool("thing", true)),
            (button, () => E.but_off("thing"), () => E.but_on("thing")), (button, () => E.but_off(g), () => E.but_on(g)),
            (button, () => W.disable_button("thing"), () => W.enable_button("thing")),
            (button, () => C.btn_bool("thing", false), () => C.btn_bool("thing", true)),
            (sprite, () => E.sprite_off("thing"), () => E.sprite_on("thing")), (sprite, () => E.sprite_off(g), () => E.sprite_on(g)),
            (sprite, () => W.disable_Rnderer("thing"), () => W.enable_Rnderer("thing")),
            (sprite, () => C.sprite_renderer_bool("thing", false), () => C.sprite_renderer_bool("thing", true)),
        };
        // Each pair is turned off and then on, so an entry that did nothing or only one way fails.
        foreach (var f in flips)
        {
            f.off();
            Assert.False(f.read());
            f.on();
            Assert.True(f.read());
        }

        // Once the object is inactive, lookup by name finds nothing and the name-taking call
        // throws, while passing the object itself still works.
        g.SetActive(false);
        Assert.Throws<NullReferenceException>(() => W.disable_animator("thing"));
        W.disable_animator(g);
        Assert.False(anim());
    }

    [Fact]
    public void Setter_helpers_change_layer_sprite_colour_flip_parent_position_fill_gravity_and_drag()
    {
        var s = Make("s", typeof(SpriteRenderer), typeof(Rigidbody)).GetComponent<SpriteRenderer>();
        var layers = new Action<int>[] { i => E.layer("s", i), i => E.layer(s.gameObject, i), i => W.change_Layer("s", i), i => C._change_layer("s", i) };
        // Each setter gets a different value, 3 to 6, so a setter that leaves the previous value
        // fails.
        for (int i = 0; i < layers.Length; i++) { layers[i](i + 3); Assert.Equal(i + 3, s.sortingOrder); }
        var sprites = new[] { new Sprite(), new Sprite() };
        W.change_sprite("s", sprites[0]);
        Assert.Same(sprites[0], s.sprite);
        C._change_sprite("s", sprites[1]);
        Assert.Same(sprites[1], s.sprite);
        // The colour call is expected to give white with alpha 0.5.
        W.sprite_color("s", 1, 0.5f);
        Assert.Equal(new Color(1, 1, 1, 0.5f), s.color);
        // A Color32 of (255, 0, 0, 255) must read back as the float colour (1, 0, 0, 1).
        W.change_color("s", new Color32(255, 0, 0, 255));
        Assert.Equal(new Color(1, 0, 0, 1), s.color);
        W.flipX("s");
        W.flipY("s");
        Assert.True(s.flipX && s.flipY);
        s.GetComponent<Rigidbody>().useGravity = false;
        W.enable_gravity("s");
        Assert.True(s.GetComponent<Rigidbody>().useGravity);

        Make("a").transform.position = new Vector3(5, 0, 0);
        Make("b").transform.position = new Vector3(0, 5, 0);
        s.transform.position = new Vector3(1, 1, 0);
        // Parents alternate between a at (5, 0, 0) and b at (0, 5, 0), so every call really
        // changes the parent.
        var parents = new (Action send, string parent)[]
        {
            (() => W.change_Parent("s", "a"), "a"), (() => W.change_Parent("s", G("b")), "b"),
            (() => W.change_Parent(s.gameObject, "a"), "a"), (() => C.change_parent("s", "b"), "b"),
        };
        foreach (var p in parents)
        {
            p.send();
            Assert.Same(G(p.parent).transform, s.transform.parent);
            // Reparenting must keep the world position at (1, 1, 0) instead of carrying the old
            // local position over.
            Near(new Vector3(1, 1, 0), s.transform.position);
        }
        W.Set_Position("s", 1, 2, 3);
        Near(new Vector3(1, 2, 3), s.transform.position);
        W.Set_Position(s.gameObject, 2, 3, 4);
        Near(new Vector3(2, 3, 4), s.transform.position);
        // The last reparent left s under b at (0, 5, 0), so a local (1, 2) must show as the world
        // point (1, 7, 0) with z reset to 0.
        C._set_position("s", 1, 2);
        Near(new Vector3(1, 7, 0), s.transform.position);

        // The fill image needs a RectTransform, as any UI Image does.
        var fill = Make("fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
        W.zero_fill_amount("fill");
        Assert.Equal(0, fill.fillAmount);
        W.one_fill_amount("fill");
        Assert.Equal(1, fill.fillAmount);

        var item = Make("item", typeof(SpriteRenderer));
        var drags = new (Action add, Action remove)[]
        {
            (() => W.AddDrag("item"), () => W.DestroyDrag("item")), (() => W.AddDrag("item"), () => W.DestroyDrag(item)),
            (() => C.add_drag("item"), () => C._destroy_drag("item")),
        };
        // Each add must put a Drag_Game3 on the item and each matching remove must take it off
        // again.
        foreach (var d in drags)
        {
            d.add();
            Assert.NotNull(item.GetComponent<Drag_Game3>());
            d.remove();
            Assert.Null(item.GetComponent<Drag_Game3>());
        }
        // Removing the box collider is expected to leave the item with none.
        W.DestroyBoxCollider(item);
        Assert.Null(item.GetComponent<BoxCollider>());
    }

    [Fact]
    public void Click_plays_one_of_its_eighteen_sounds_and_hit_and_each_praise_play_theirs()
    {
        var clicks = ClickSounds;
        Sounds(clicks);
        // Over 200 clicks the total play count across the click sounds must rise by exactly one
        // each time, so each click plays one sound.
        for (int n = 1; n <= 200; n++)
        {
            E.click();
            Assert.Equal(n, clicks.Sum(c => Sound(c).PlayCount));
        }
        // Every sound must have played at least once in those 200 clicks, so the choice reaches
        // each of them.
        Assert.All(clicks, c => Assert.True(Sound(c).PlayCount > 0, c));

        Particles("Hit_03");
        var hit = G("Hit_03").GetComponent<ParticleSystem>();
        var star = Make("star");
        star.transform.position = new Vector3(3, 4, 0);
        // The hit particles are expected to jump to the star's position and play there, by name
        // and by object.
        E.hit("star");
        Near(star.transform.position, hit.transform.position);
        Assert.True(hit.isPlaying);
        star.transform.position = new Vector3(-1, 2, 0);
        E.hit(star);
        Near(star.transform.position, hit.transform.position);
        // Two hits give a play count of 2 on the one particle system.
        Assert.Equal(2, hit.PlayCount);

        var praise = new Dictionary<string, Action>
        {
            ["Amazing"] = E.amazing, ["Amazing you did it"] = E.amazing_u, ["Fantastic"] = E.fantastic, ["Great job"] = E.good_job,
            ["Nice work"] = E.nice, ["Very good"] = E.very_good, ["Outstanding"] = E.outstanding, ["Splendid"] = E.splendid,
        };
        Sounds(praise.Keys.ToArray());
        int played = 0;
        // Each praise call must play only its own sound, so its count is 1 and the total rises by
        // one.
        foreach (var p in praise)
        {
            p.Value();
            Assert.Equal(1, Sound(p.Key).PlayCount);
            Assert.Equal(++played, praise.Keys.Sum(k => Sound(k).PlayCount));
        }
    }

    [Fact]
    public void Particle_sets_play_their_sound_and_particles_and_play_stop_helpers_follow_their_flag()
    {
        Sounds("particle_1", "particles_3", "button_sound", "compl_sound", "song");
        Particles("particles_set_1", "particles_set_2", "last_2 (1)", "sparks");
        Particles(Enumerable.Range(1, 8).Select(i => "c_" + i).ToArray());
        Func<string, ParticleSystem> ps = n => G(n).GetComponent<ParticleSystem>();
        var last = ps("last_2 (1)");
        // The third set is expected to play its sound and the last_2 (1) particles once.
        E.particles_3();
        Assert.True(Sound("particles_3").isPlaying);
        Assert.Equal(1, last.PlayCount);

        // The particles are stopped before the coroutines start so their later plays can be
        // counted.
        last.Stop();
        var runner = Add<Runner>(Make("runner"));
        runner.StartCoroutine(E.particles_1());
        runner.StartCoroutine(E.particles_2());
        Assert.True(Sound("particle_1").isPlaying);
        // The particles_3 sound has been played twice by now: once by the direct call and once by
        // the coroutines started just before.
        Assert.Equal(2, Sound("particles_3").PlayCount);
        Assert.True(ps("particles_set_1").isPlaying && ps("particles_set_2").isPlaying);
        // At 1.9 seconds the particles must still be stopped; by 2.1 seconds they have been played
        // twice more, for 3 in all.
        Engine.Run(1.9f);
        Assert.False(last.isPlaying);
        Engine.Run(0.2f);
        Assert.Equal(3, last.PlayCount);

        var song = Sound("song");
        var sparks = ps("sparks");
        // A flag of 1 plays the sound and 2 stops it.
        C.play_sound("song", 1);
        Assert.True(song.isPlaying);
        C.play_sound("song", 2);
        Assert.False(song.isPlaying);
        // For particles, flags 1 and 2 both leave them playing and 0 stops them.
        C.action_particle("sparks", 1);
        Assert.True(sparks.isPlaying);
        C.action_particle("sparks", 2);
        Assert.True(sparks.isPlaying);
        C.action_particle("sparks", 0);
        Assert.False(sparks.isPlaying);

        W.play_sound("song");
        Assert.True(song.isPlaying);
        W.stop_sound("song");
        Assert.False(song.isPlaying);
        W.play_particle("sparks");
        Assert.True(sparks.isPlaying);
        W.stop_particle("sparks");
        Assert.False(sparks.isPlaying);

        // The completion call plays both sounds and all eight c_ particle systems.
        W.compl_sound_particle();
        Assert.True(Sound("button_sound").isPlaying && Sound("compl_sound").isPlaying);
        Assert.All(Enumerable.Range(1, 8), i => Assert.True(ps("c_" + i).isPlaying));
    }
}
