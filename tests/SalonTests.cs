/*
 * Drives each salon scene script on a simulated game clock. A test builds the named objects that
 * the script looks up, with the components it needs, then adds the script and runs one frame so
 * its Start begins. It then advances time with Engine.Run and checks positions, enabled flags,
 * sprites, sounds and banner state at chosen moments. The small helpers create objects (Objs, Off,
 * View, Scene) and read them back by name (R, A, B, Playing, At). Scenes pass control through
 * LoadingScene.SceneNumber and the loading scene, which Leads checks at the end of most tests.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The princess salon, scene by scene, each scene's Start walking through on game time.</summary>
public class SalonTests : HostTest
{
    /// <summary>
    /// LoadingScene.SceneNumber is static, so it is reset to 0 before each test; Leads then sees
    /// only the number that the scene under test wrote.
    /// </summary>
    public SalonTests()
    {
        LoadingScene.SceneNumber = 0;
        LoadingScreenOnLoad();
    }

    /// <summary>
    /// Short aliases for the component types passed to Objs and Make.
    /// </summary>
    static readonly Type SR = typeof(SpriteRenderer), AN = typeof(Animator), BT = typeof(tk2dButton);

    static GameObject[] Objs(string names, params Type[] t) { return Objs(null, names, t); }
    /// <summary>
    /// Splits the space-separated names and makes one object per name, each with all the given
    /// components; Unity's bool conversion on parent picks the overload that nests the objects
    /// under it. A name that itself holds a space cannot go through here.
    /// </summary>
    static GameObject[] Objs(GameObject parent, string names, params Type[] t)
    {
        return names.Split(' ').Select(n => parent ? Make(n, parent, t) : Make(n, t)).ToArray();
    }

    /// <summary>Turns off the animators, buttons and sprites of the objects.</summary>
    static GameObject[] Off(params GameObject[] gs)
    {
        // SpriteRenderer is a Renderer, not a Behaviour, so the loop turns off the animators and
        // buttons and the renderer is switched off on its own. The same array is returned so the
        // call can wrap Objs and be indexed.
        foreach (var g in gs)
        {
            foreach (var b in g.GetComponents<Behaviour>()) b.enabled = false;
            var r = g.GetComponent<SpriteRenderer>();
            if (r) r.enabled = false;
        }
        return gs;
    }

    /// <summary>
    /// Used for the view roots that scene scripts switch with SetActive, so each test fixes which
    /// views start active.
    /// </summary>
    static GameObject View(string name, bool on)
    {
        var g = Make(name);
        g.SetActive(on);
        return g;
    }

    /// <summary>The scene's script, with four distinct sprites in each of its sprite lists.</summary>
    static T Scene<T>() where T : MonoBehaviour
    {
        // Each public Sprite[] field gets four new sprites named after the field plus 0 to 3.
        // Every sprite is distinct, so Assert.Same on entry [2] proves the script took index 2
        // from that exact list and not from a look-alike one. dress_code values up to 3 stay
        // within range.
        var s = Add<T>(Make("scene"));
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Sprite[])))
            f.SetValue(s, Enumerable.Range(0, 4).Select(i => new Sprite { name = f.Name + i }).ToArray());
        return s;
    }

    /// <summary>
    /// These lookups go through GameObject.Find by name, so an object that was never made fails the
    /// test where it is read.
    /// </summary>
    static SpriteRenderer R(string n) { return GameObject.Find(n).GetComponent<SpriteRenderer>(); }
    static Animator A(string n) { return GameObject.Find(n).GetComponent<Animator>(); }
    static tk2dButton B(string n) { return GameObject.Find(n).GetComponent<tk2dButton>(); }
    static bool Playing(string n) { return Sound(n).isPlaying; }

    /// <summary>
    /// Both coordinates are compared after rounding to digits places; the car checks pass 2 because
    /// it ends a long drive.
    /// </summary>
    static void At(GameObject g, float x, float y, int digits = 3)
    {
        Assert.Equal(x, g.transform.localPosition.x, digits);
        Assert.Equal(y, g.transform.localPosition.y, digits);
    }
    static void At(string n, float x, float y) { At(GameObject.Find(n), x, y); }

    /// <summary>The player taps the button, which sends message to the scene's script.</summary>
    static void Click(string button, MonoBehaviour scene, string message)
    {
        // Wires the named button to send message to the scene object, then taps it the way a
        // player would.
        Button(GameObject.Find(button), scene.gameObject, message).Click();
    }

    /// <summary>The scene loaded LoadingScene with this number, and the loading screen goes on to the scene.</summary>
    static void Leads(int number, string scene)
    {
        // The scene under test must have written its number and opened the loading screen itself.
        // After 2.1 more seconds the loading screen must have opened the target scene.
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Engine.Run(2.1f);
        Assert.Equal(scene, Engine.ActiveScene);
    }

    [Fact]
    public void Title_intro_animates_then_play_loads_the_shop_entrance_and_the_links_open()
    {
        // These get no components because main_scene only moves them.
        Objs("girl_charcter crown rate_us more_games");
        Objs("character_03", AN);
        Off(Objs("play", AN));
        Objs("right_door_closed left_door_closed", SR);
        Off(Objs("title", SR));
        Sounds("title_s");
        var s = Add<main_scene>(Make("main"));
        // The first frame starts the script, and each later check is made at a total elapsed time:
        // 6 s, then 14.4 s.
        Engine.Frame();
        Engine.Run(6f);
        At("girl_charcter", 1.82f, .81f);
        Assert.True(A("character_03").enabled);
        Assert.Equal("eyes", A("character_03").State);
        Engine.Run(8.4f);
        At("crown", 2.35f, 1.7f);
        At("rate_us", -3.53f, -2.48f);
        At("more_games", 3.18f, -2.48f);
        // By 14.4 s the closed door sprites are hidden and the play button, title and title music
        // are all on.
        Assert.False(R("right_door_closed").enabled || R("left_door_closed").enabled);
        Assert.Equal("play_btn_jump", A("play").State);
        Assert.True(A("play").enabled && R("title").enabled && Playing("title_s"));

        // The two link messages must open exactly two URLs, in this order: a store details page,
        // then a developer page.
        s.SendMessage("rate_us");
        s.SendMessage("more_fun");
        Assert.Equal(2, Engine.OpenedUrls.Count);
        Assert.Contains("/details?id=", Engine.OpenedUrls[0]);
        Assert.Contains("/developer?id=", Engine.OpenedUrls[1]);
        // The load comes between 0.9 s and 1.1 s after play_game. It goes straight to the shop
        // entrance without the loading screen, so Leads is not used here.
        s.SendMessage("play_game");
        Engine.Run(0.9f);
        Assert.Empty(Engine.ScenesLoaded);
        Engine.Run(0.2f);
        Assert.Equal("2_shop_enter", Engine.ActiveScene);
    }

    [Fact]
    public void Arrival_car_stops_the_girl_walks_in_the_car_drives_off_then_the_fitting_room_loads()
    {
        var car = Objs("lamo")[0];
        Objs("back_tyre front_tyre", AN);
        Objs("right_door left_door", SR);
        Sounds("car_s", "walking_s");
        // The car sound is already playing before Start, so the later check shows that the scene
        // itself stops it when the car halts.
        Sound("car_s").Play();
        // The girl's view starts inactive and the test assigns it to obj1 directly; activeSelf
        // later shows the scene revealing her.
        var girl = View("obj1", false);
        Off(Objs(girl, "charObject", AN));
        Add<shop_enter_2>(Make("scene")).obj1 = girl;
        Engine.Frame();
        Assert.True(Advertisement.Banner.isShowing);
        // At 3 s the car is parked at (-0.4, -1.1) with its sound and tyres stopped and its doors
        // hidden, and the girl is shown walking.
        Engine.Run(3f);
        At(car, -0.4f, -1.1f);
        Assert.False(Playing("car_s") || A("back_tyre").enabled || A("front_tyre").enabled);
        Assert.False(R("left_door").enabled || R("right_door").enabled);
        Assert.True(girl.activeSelf && A("charObject").enabled && Playing("walking_s"));
        // At 8.1 s her walk is over and the car has restarted, but no scene has loaded yet; by
        // 11.1 s the car has driven to x 12.48 and the loading screen leads on.
        Engine.Run(5.1f);
        Assert.False(Playing("walking_s"));
        Assert.True(Playing("car_s") && A("back_tyre").enabled && A("front_tyre").enabled);
        Assert.Empty(Engine.ScenesLoaded);
        Engine.Run(3f);
        At(car, 12.48f, -1.1f, 2);
        Leads(22, "3_shop_inner_dressing");
    }

    /// <summary>The fitting room: five views of the girl, nine outfits on buttons, the paging buttons.</summary>
    static shop_inner_dressing_3 FittingRoom()
    {
        Sounds("walking_s", "door_s", "dress_s");
        Particles("hit_1");
        // The camera starts at (6, 1), so finding it at (0, 0) later proves the script moved it.
        Make("tk2dCamera", typeof(tk2dCamera)).transform.localPosition = new Vector3(6, 1, 0);
        var s = Scene<shop_inner_dressing_3>();
        // Of the five views, only front1 and side2 start active; the shirts and animators inside
        // them are built under the matching view.
        s.front1 = View("front1", true);
        s.side = View("side", false);
        s.back = View("back", false);
        s.front2 = View("front2", false);
        s.side2 = View("side2", true);
        Objs(s.front1, "front_2 girl_front_2");
        Objs(s.side, "girl_sideview");
        Objs(s.back, "girl_backview", AN);
        Objs(s.front2, "girl_front", AN);
        Objs(s.front2, "girl_body front_up_shirt front_low_shirt", SR);
        Objs(s.side2, "girl_sideview_2", AN);
        Objs(s.side2, "side_upper_shirt side_lower_shirt", SR);
        // girl_backview_2 is a root object whose two shirt renderers are its children.
        Objs(Objs("girl_backview_2")[0], "back_up_shirt back_pent", SR);
        Objs("dress_callout", AN);
        Objs("left_curtain_closed right_curtain_closed", SR);
        Off(Objs("dressing_door_close", SR));
        // The paging and ok buttons start fully off, so any later enabled check reflects the
        // script.
        Off(Objs("next_btn back_btn ok_btn", SR, AN, BT));
        // Nine outfit buttons, dress0 to dress8; all but dress1 are turned off, so dress1 is the
        // outfit shown first.
        s.selection = Objs(string.Join(" ", Enumerable.Range(0, 9).Select(i => "dress" + i)), BT);
        Off(s.selection.Where((g, i) => i != 1).ToArray());
        return s;
    }

    [Fact]
    public void Fitting_room_walks_in_dresses_the_girl_in_the_picked_outfit_and_walks_out()
    {
        var s = FittingRoom();
        Engine.Frame();
        // Timeline: at 2 s the girl switches from front1 to the side view; at 9 s the camera is
        // back at the origin; at 12.2 s the dressing view, callout, sound and buttons are up.
        Engine.Run(2f);
        Assert.False(s.front1.activeSelf);
        Assert.True(s.side.activeSelf);
        var side = GameObject.Find("girl_sideview");
        Engine.Run(7f);
        At("tk2dCamera", 0, 0);
        At(side, -3.44f, -0.7f);
        Engine.Run(3.2f);
        Assert.True(s.front2.activeSelf && !s.back.activeSelf && !s.side.activeSelf);
        Assert.True(A("dress_callout").enabled && Playing("dress_s") && R("dressing_door_close").enabled);
        Assert.False(R("left_curtain_closed").enabled || R("right_curtain_closed").enabled);
        Assert.True(B("ok_btn").enabled && R("ok_btn").enabled && B("next_btn").enabled);
        // The close-up is a zoom factor of 1.6 with the camera at (0.24, 0.51).
        Assert.Equal(1.6f, GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor);
        At("tk2dCamera", 0.24f, 0.51f);

        // Picking outfit 2 stores it in GameManager.dress_code for the following scenes and plays
        // the hit_1 particles.
        s.SendMessage("selected_dress", 2);
        Assert.Equal(2, GameManager.Instance.dress_code);
        Assert.True(GameObject.Find("hit_1").GetComponent<ParticleSystem>().isPlaying);
        // The back shirt renderers are checked against the front lists, so both views wear entry 2
        // of the same two arrays.
        foreach (var (n, a) in new[] { ("front_up_shirt", s.front_upshirt), ("front_low_shirt", s.front_lowshirt),
            ("back_up_shirt", s.front_upshirt), ("back_pent", s.front_lowshirt), ("side_upper_shirt", s.uppershirt), ("side_lower_shirt", s.lowershirt) })
            Assert.Same(a[2], R(n).sprite);

        var back = GameObject.Find("girl_backview_2");
        // The tap disables ok at once, so a second tap cannot be registered.
        Click("ok_btn", s, "dress_selected");
        Assert.False(B("ok_btn").enabled);
        // At 9.4 s after the tap both dressing views are gone and the camera sits at x -7.18. The
        // handoff to scene 23 comes only after 0.1 s more, once the back view girl has reached
        // (-7.67, 0.76).
        Engine.Run(9.4f);
        Assert.False(s.front2.activeSelf || s.side2.activeSelf);
        At("tk2dCamera", -7.18f, 0);
        Assert.Empty(Engine.ScenesLoaded);
        Engine.Run(0.1f);
        At(back, -7.67f, 0.76f);
        Leads(23, "4_shoe_scene");
    }

    [Fact]
    public void Fitting_room_pages_between_the_first_and_last_outfit_and_keeps_a_video_locked_outfit_unselectable()
    {
        var s = FittingRoom();
        // With an object named Video3 present, outfit 3 is expected to stay disabled when paged
        // to, while every other outfit is enabled.
        Make("Video3");
        Func<int, bool> on = i => s.selection[i].GetComponent<tk2dButton>().enabled;
        Engine.Frame();
        // Runs the same 12.2 s as the dressing test so the paging buttons are already enabled.
        Engine.Run(12.2f);
        // Outfit 1 is the first page, so back at the start disables back and leaves outfit 1
        // selectable.
        Click("back_btn", s, "move_back");
        Assert.False(B("back_btn").enabled);
        Assert.True(on(1));

        // Each next slides the new outfit to x 0.27 within 0.5 s and the old one out to x -1.53.
        // For example, at i = 2 dress2 sits at 0.27, dress1 at -1.53 and disabled, and back is on
        // again.
        for (int i = 2; i <= 8; i++)
        {
            Click("next_btn", s, "move_next");
            Engine.Run(0.5f);
            At(s.selection[i], 0.27f, 0);
            At(s.selection[i - 1], -1.53f, 0);
            Assert.Equal(i != 3, on(i));
            Assert.False(on(i - 1));
            Assert.True(B("back_btn").enabled);
        }
        // At outfit 8 next is disabled and dimmed to alpha 0.5 while back stays opaque; one more
        // next leaves outfit 8 selected.
        Assert.False(B("next_btn").enabled);
        Assert.Equal(0.5f, R("next_btn").color.a);
        Assert.Equal(1f, R("back_btn").color.a);
        Click("next_btn", s, "move_next");
        Assert.True(on(8));

        // Paging back mirrors this: the outgoing outfit goes right to x 1.99, and at outfit 1 back
        // is disabled and dimmed.
        for (int i = 7; i >= 1; i--)
        {
            Click("back_btn", s, "move_back");
            Engine.Run(0.5f);
            At(s.selection[i], 0.27f, 0);
            At(s.selection[i + 1], 1.99f, 0);
            Assert.Equal(i != 3, on(i));
            Assert.True(B("next_btn").enabled);
        }
        Assert.False(B("back_btn").enabled);
        Assert.Equal(0.5f, R("back_btn").color.a);
        Assert.Equal(1f, R("next_btn").color.a);
    }

    [Fact]
    public void Shoe_try_on_wears_the_chosen_outfit_turns_the_disk_changes_both_shoes_and_goes_on()
    {
        // dress_code 1 means entry 1 of each shirt list must be worn from the first frame.
        GameManager.Instance.dress_code = 1;
        Sounds("walking_s");
        Particles("hit_1");
        Off(Objs("disk", AN));
        Objs("girl_sideview_2", AN);
        Objs("up_shirt low_shirt left_shoe right_shoe", SR);
        Off(Objs("ok_btn", SR, AN, BT));
        var s = Scene<shoe_scene_4>();
        Engine.Frame();
        // The banner is placed top-left and the disk starts turning as the scene starts.
        Assert.Equal(BannerPosition.TOP_LEFT, Advertisement.Banner.position);
        Assert.True(A("disk").enabled);
        Assert.Same(s.upper_shirt[1], R("up_shirt").sprite);
        Assert.Same(s.lower_shirt[1], R("low_shirt").sprite);
        // At 4 s the girl has walked to (2.72, 0.08), the disk and walk have stopped, and the walk
        // sound has played exactly once. The ok button comes 2 s later.
        Engine.Run(4f);
        At("girl_sideview_2", 2.72f, 0.08f);
        Assert.False(A("disk").enabled || A("girl_sideview_2").enabled || Playing("walking_s"));
        Assert.Equal(1, Sound("walking_s").PlayCount);
        Assert.False(B("ok_btn").enabled);
        Engine.Run(2f);
        Assert.True(B("ok_btn").enabled && R("ok_btn").enabled && A("ok_btn").enabled);

        // rotate_grid and stop_rotate switch only the disk animator on and off.
        s.SendMessage("rotate_grid");
        Assert.True(A("disk").enabled);
        s.SendMessage("stop_rotate");
        Assert.False(A("disk").enabled);
        // One shoe index dresses both feet from the same list.
        s.SendMessage("shoe_change", 3);
        Assert.Same(s.shoes[3], R("left_shoe").sprite);
        Assert.Same(s.shoes[3], R("right_shoe").sprite);
        Click("ok_btn", s, "next_scene");
        // One frame passes after the tap before the handoff to scene 24 is checked.
        Engine.Frame();
        Leads(24, "5_shop_inner_view");
    }

    [Fact]
    public void Shop_view_shows_the_chosen_outfit_on_every_view_and_hands_the_girl_to_the_make_up_counter()
    {
        // dress_code 2, so every outfit renderer must show entry [2] of its list.
        GameManager.Instance.dress_code = 2;
        Sounds("walking_s", "makeup_s");
        Make("tk2dCamera");
        var s = Scene<shop_inner_view_5>();
        s.front = Make("front");
        s.side = Make("side");
        Objs(s.front, "girl_front front_dress_1", SR);
        Objs("girl_body");
        var side = Objs(s.side, "girl_sideview_2")[0];
        Objs(s.side, "up_shirt low_shirt", SR);
        // Off returns the array, so [0] is girl_backview_2; it and the callout both start
        // disabled.
        var back = Off(Objs("girl_backview_2 makeup_callout", AN))[0];
        Objs("back_up_shirt", SR);
        // The name keeps its trailing space and the check below looks it up with the same space;
        // Objs would split it into two names.
        Make("back_low_shirt ", SR);
        Engine.Frame();
        // These sprites are set in the first frame; the back renderers again use the front lists.
        foreach (var (n, a) in new[] { ("front_dress_1", s.front_dress), ("up_shirt", s.upper_dress), ("low_shirt", s.lower_dress),
            ("back_up_shirt", s.front_uppershirt), ("back_low_shirt ", s.front_lowershirt) })
            Assert.Same(a[2], R(n).sprite);
        // At 2 s the front view is gone and the side girl starts at x 14.52; by 5.3 s she has
        // walked to x 9, the camera has followed to x 10.02, and the side view hands over to the
        // make-up callout.
        Engine.Run(2f);
        Assert.False(s.front.activeSelf);
        At(side, 14.52f, -0.27f);
        Engine.Run(3.3f);
        At(side, 9f, -0.27f);
        Assert.Equal(10.02f, GameObject.Find("tk2dCamera").transform.localPosition.x, 3);
        Assert.False(s.side.activeSelf);
        Assert.True(A("makeup_callout").enabled && Playing("makeup_s"));
        // At 8.3 s the back view girl walks; at 10.3 s she stands at (9.36, 0.72), scaled to 0.14,
        // and scene 25 follows.
        Engine.Run(3f);
        Assert.True(back.GetComponent<Animator>().enabled && Playing("walking_s"));
        Engine.Run(2f);
        At(back, 9.36f, 0.72f);
        Assert.Equal(0.14f, back.transform.localScale.x, 3);
        Leads(25, "5_makeup_scene");
    }

    /// <summary>
    /// Each step of a picker: the category button brings its scroll, item 2 is put on, and the
    /// done button finishes the step (a second tap on it does nothing); ok shows after the fourth.
    /// </summary>
    static void PickAll(MonoBehaviour s, string ok, params string[] steps)
    {
        // Each step string holds seven names: category button, its message, scroll, content
        // animator, change message, done button and done message. After 1.1 s the scroll must sit
        // at (162, -220); the done button is tapped twice to show that a repeat tap changes
        // nothing. The category button is then disabled and dimmed to alpha 0.5, and 4 s later the
        // content has stopped and the girl is back at (2.3, -1.1). Step order matters, since ok is
        // expected only when k is 3.
        for (int k = 0; k < steps.Length; k++)
        {
            var p = steps[k].Split(' ');
            Click(p[0], s, p[1]);
            Engine.Run(1.1f);
            At(p[2], 162f, -220f);
            Assert.True(A(p[3]).enabled);
            s.SendMessage(p[4], 2);
            Assert.False(R("table").enabled);
            Click(p[5], s, p[6]);
            Click(p[5], s, p[6]);
            Assert.False(B(p[0]).enabled);
            Assert.Equal(0.5f, R(p[0]).color.a);
            Engine.Run(4f);
            Assert.False(A(p[3]).enabled);
            At("girl_front", 2.3f, -1.1f);
            Assert.Equal(k == 3, B(ok).enabled);
        }
    }

    [Fact]
    public void Make_up_applies_lipstick_lenses_mascara_and_blush_then_ok_goes_on()
    {
        GameManager.Instance.dress_code = 1;
        // The banner is shown beforehand, so the first-frame check proves the make-up scene hides
        // it.
        Advertisement.Banner.Show();
        Sounds("click_s", "lipstick_s");
        Objs("disk girl_front lipstick_obj mascara_obj blush_brush lipstick_scroll lens_scroll eye_lash_scroll blush_scroll");
        Off(Objs("Contentlip Contentlens Contenteye Contentblush", AN));
        Objs("front_upshirt front_pent table lens mascara_brush eye_lash_left eye_lash_right blush_left blush_right", SR);
        Objs("lipstick_btn lense_btn mascara_btn blush_btn", SR, BT);
        Off(Objs("done_btn lens_done eyelash_done blush_done ok_btn", SR, AN, BT));
        // The lipstick collider and a hidden dot tagged lipstick_dots with a BoxCollider let the
        // test fake the lipstick touching a lip dot.
        var lips = Add<lipstick_collider>(Objs("lipstick_col", SR)[0]);
        var dot = Off(Make("dot", SR, typeof(BoxCollider)))[0];
        dot.tag = "lipstick_dots";
        var s = Scene<makeup_scene_5>();
        Engine.Frame();
        Assert.False(Advertisement.Banner.isShowing);
        Assert.Same(s.front_upper_shirt[1], R("front_upshirt").sprite);
        Assert.Same(s.front_lower_pent[1], R("front_pent").sprite);

        PickAll(s, "ok_btn",
            "lipstick_btn lipstick_come lipstick_scroll Contentlip change_lipstick done_btn lipstick_exit",
            "lense_btn lens_come lens_scroll Contentlens change_lens lens_done lens_finish",
            "mascara_btn mascara_come eye_lash_scroll Contenteye change_eyelashes eyelash_done eyelash_finish",
            "blush_btn blush_come blush_scroll Contentblush change_blush blush_done blush_finish");
        // Touching a tagged dot reveals it and plays the lipstick sound. The dot then shows entry
        // 2 of lipstick_color, the colour picked in the first step.
        lips.SendMessage("OnTriggerEnter", dot.GetComponent<BoxCollider>());
        Assert.True(R("dot").enabled && Playing("lipstick_s"));
        foreach (var (n, a) in new[] { ("lipstick_col", s.lipstick), ("dot", s.lipstick_color), ("lens", s.lenses), ("mascara_brush", s.mascara_brush),
            ("eye_lash_left", s.eyelash_left), ("eye_lash_right", s.eyelash_right), ("blush_left", s.blush_left), ("blush_right", s.blush_right) })
            Assert.Same(a[2], R(n).sprite);

        // After all four steps ok is visible and animating, and tapping it leads to scene 26.
        Assert.True(R("ok_btn").enabled && A("ok_btn").enabled);
        Click("ok_btn", s, "next_scene");
        Engine.Frame();
        Leads(26, "6_shop_inner_view");
    }

    [Fact]
    public void Brushes_animate_the_face_only_while_they_touch_it_and_the_lipstick_paints_only_lip_dots()
    {
        Sounds("maskara_s", "lipstick_s");
        // The face parts start with their animators off, and each has a BoxCollider for the
        // brushes to touch.
        Off(Objs("eye_lash_left eye_lash_right blush_left blush_right", SR, AN, typeof(BoxCollider)));
        Add<mascara_collider>(Make("mascara_brush"));
        Add<blush_collider>(Make("blush_brush"));
        // comb carries both collider scripts but is neither named brush, so its touches must
        // change nothing.
        var comb = Make("comb");
        Add<mascara_collider>(comb);
        Add<blush_collider>(comb);
        Func<string, Collider> col = n => GameObject.Find(n).GetComponent<BoxCollider>();
        // For each pair, the comb touching the part and the right brush touching the other part
        // both leave everything still. Only the brush on its own part starts that part's animation
        // and the maskara sound, which both brushes share, and leaving the part stops both.
        foreach (var (brush, part, other) in new[] { ("mascara_brush", "eye_lash_left", "blush_left"), ("mascara_brush", "eye_lash_right", "blush_right"),
            ("blush_brush", "blush_left", "eye_lash_left"), ("blush_brush", "blush_right", "eye_lash_right") })
        {
            comb.SendMessage("OnTriggerStay", col(part));
            GameObject.Find(brush).SendMessage("OnTriggerStay", col(other));
            Assert.False(A(part).enabled || A(other).enabled || Playing("maskara_s"));
            GameObject.Find(brush).SendMessage("OnTriggerStay", col(part));
            Assert.True(A(part).enabled && Playing("maskara_s"));
            GameObject.Find(brush).SendMessage("OnTriggerExit", col(part));
            Assert.False(A(part).enabled || Playing("maskara_s"));
        }

        // lipo is static and is given a real sprite, so an empty sprite cannot explain why
        // blush_left stays blank.
        makeup_scene_5.lipo = new Sprite();
        var lips = Add<lipstick_collider>(Make("lipstick_col"));
        // blush_left is not tagged as a lip dot, so the lipstick must leave it hidden, silent and
        // without a sprite.
        lips.SendMessage("OnTriggerEnter", col("blush_left"));
        Assert.False(R("blush_left").enabled || Playing("lipstick_s"));
        Assert.Null(R("blush_left").sprite);
    }

    [Fact]
    public void Jewellery_counter_view_shows_the_chosen_outfit_and_hands_the_girl_to_the_jewellery()
    {
        // dress_code 3 selects the last entry of each four-sprite list.
        GameManager.Instance.dress_code = 3;
        Sounds("walking_s", "jewlry_s");
        var s = Scene<shop_inner_view_6>();
        s.side = View("side", false);
        s.back = View("back", false);
        Objs("girl_body");
        Off(Objs("girl_front jewlry_callout", AN));
        Objs(s.side, "girl_sideview_2");
        Objs(s.side, "up_shirt low_shirt", SR);
        var back = Objs(s.back, "girl_backview_2", AN)[0];
        Objs(s.back, "back_up_shirt back_pent", SR);
        Engine.Frame();
        // In the first frame the front girl is animating at x 9.98 and the banner is showing.
        Assert.True(A("girl_front").enabled && Advertisement.Banner.isShowing);
        At("girl_front", 9.98f, -0.59f);
        // At 2 s the side view is up, the front girl has moved to x -0.81, and the side shirts are
        // entry 3.
        Engine.Run(2f);
        Assert.True(s.side.activeSelf);
        At("girl_front", -0.81f, -0.59f);
        Assert.Same(s.upper_shirt[3], R("up_shirt").sprite);
        Assert.Same(s.lower_shirt[3], R("low_shirt").sprite);
        // At 5 s the back view replaces the side view, wearing entry 3 of the front lists, and the
        // jewellery callout starts.
        Engine.Run(3f);
        Assert.True(s.back.activeSelf && !s.side.activeSelf);
        Assert.Same(s.front_up_shirt[3], R("back_up_shirt").sprite);
        Assert.Same(s.front_low_pent[3], R("back_pent").sprite);
        Assert.True(A("jewlry_callout").enabled && Playing("jewlry_s"));
        // At 9.4 s the back girl stands at (4.34, 0.58), and scene 28 follows.
        Engine.Run(4.4f);
        At(back, 4.34f, 0.58f);
        Leads(28, "6_jewellery_scene");
    }

    [Fact]
    public void Jewellery_puts_on_earrings_crown_brooch_and_necklace_then_home_goes_on()
    {
        Sounds("click_1");
        Particles("hit_jewl");
        Off(Objs("girl_front Contentearing Contentcrown Contentbrooch Contentnecklace", AN));
        Objs("girl_body disk earing_scroll crown_scroll brooches_scroll necklace_scroll");
        Objs("table", SR);
        Off(Objs("right_earing left_aring crown brooch necklace", SR));
        Objs("earing_btn crown_btn brooches_btn necklace_btn", SR, BT);
        Off(Objs("done_btn crown_done brooch_done necklace_done home_btn", SR, AN, BT));
        var s = Scene<jewellery_scene_6>();
        // The banner is shown after the script is added but before its first frame, and that frame
        // must hide it.
        Advertisement.Banner.Show();
        Engine.Frame();
        Assert.False(Advertisement.Banner.isShowing);
        // In the first frame the girl's body is scaled to 0.3 on x.
        Assert.Equal(0.3f, GameObject.Find("girl_body").transform.localScale.x, 3);

        PickAll(s, "home_btn",
            "earing_btn earing_come earing_scroll Contentearing change_earings done_btn earing_finish",
            "crown_btn crown_come crown_scroll Contentcrown change_crown crown_done crown_finish",
            "brooches_btn brooches_come brooches_scroll Contentbrooch change_brooches brooch_done brooch_finish",
            "necklace_btn necklace_come necklace_scroll Contentnecklace change_necklace necklace_done necklace_finish");
        // Both earring renderers take the same earings[2], and each item must also be visible.
        foreach (var (n, a) in new[] { ("right_earing", s.earings), ("left_aring", s.earings), ("crown", s.crowns), ("brooch", s.brooches), ("necklace", s.necklace) })
            Assert.True(R(n).enabled && R(n).sprite == a[2]);

        Assert.False(R("table").enabled);
        Assert.True(R("home_btn").enabled && A("home_btn").enabled);
        // home_btn passes 27 and leads to the last scene, whose own home button leads to the menu.
        Click("home_btn", s, "go_home");
        Engine.Frame();
        Leads(27, "7_last_scene");
    }

    [Fact]
    public void Finale_walks_the_girl_to_the_car_the_car_arrives_and_home_goes_to_the_main_menu()
    {
        Sounds("walking_s", "car_s");
        var car = Objs("lamo")[0];
        var music = Objs("bg_sound")[0];
        Objs("back_tyre front_tyre", AN);
        var girl = Off(Objs("girl_front", AN))[0];
        Off(Objs("right_door_closed left_door_closed", SR));
        Off(Objs("home", SR, AN, BT));
        var s = Scene<last_scene>();
        Engine.Frame();
        // The finale places the banner top-right and shows it.
        Assert.Equal(BannerPosition.TOP_RIGHT, Advertisement.Banner.position);
        Assert.True(Advertisement.Banner.isShowing);
        At(girl, 0.03f, 0.27f);
        // At 1 s the girl walks from (0.03, 0.27); by 4 s she stands at (0.24, -0.28), scaled to
        // 0.4, with the closed doors showing.
        Engine.Run(1f);
        Assert.True(girl.GetComponent<Animator>().enabled && Playing("walking_s"));
        Engine.Run(3f);
        At(girl, 0.24f, -0.28f);
        Assert.Equal(0.4f, girl.transform.localScale.x, 3);
        Assert.True(R("right_door_closed").enabled && R("left_door_closed").enabled);
        Assert.False(girl.GetComponent<Animator>().enabled || Playing("walking_s"));
        // At 7.6 s the car has arrived and stopped, and the car sound has played just once; home
        // is still off.
        Engine.Run(3.6f);
        At(car, -0.4f, -1.1f);
        Assert.False(Playing("car_s") || A("back_tyre").enabled || A("front_tyre").enabled);
        Assert.Equal(1, Sound("car_s").PlayCount);
        Assert.False(B("home").enabled);
        // At 10.1 s the girl's x scale has reached 0 and the home button is usable.
        Engine.Run(2.5f);
        Assert.Equal(0f, girl.transform.localScale.x, 3);
        Assert.True(B("home").enabled && R("home").enabled && A("home").enabled);

        // The tap hides and disables home and starts the car again with its sound and tyres.
        Click("home", s, "go_home");
        Assert.False(B("home").enabled || R("home").enabled);
        Assert.True(Playing("car_s") && A("back_tyre").enabled);
        Engine.Run(3f);
        At(car, 11.4f, -1.1f, 2);
        // By 13.1 s the car is at x 11.4; Unity's == reports the music and girl objects as
        // destroyed. The handoff uses 100 to reach Main.
        Assert.True(music == null && girl == null);
        Leads(100, "Main");
    }
}
