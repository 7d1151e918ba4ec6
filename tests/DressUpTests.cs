/*
 * Tests for the dress-up flow: saved lock tiers, item grids, dress and make-up pickers, colour
 * fades, the chosen look, the bath, the kite round and the win screen. Most scripts are set up by
 * Rig, which uses reflection to fill each public GameObject, ParticleSystem or GameObject[] field
 * with a new object named after the field. The tests then send messages, step time, and read
 * results back through Field and Items by field name, so those names must match the scripts'
 * fields. Some tests pass state from one scene to the next through PlayerPrefs lock flags and
 * static fields such as lockcounter, kitevalue and KiteMotor._level.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Lock tiers, grids, dress-up and make-up pickers, the look, the bath, the kite-day round, the win screen.</summary>
public class DressUpTests : HostTest
{
    /// <summary>
    /// Each entry gives the picker's script type, the message that picks an item (1-based) and the
    /// GameObject[] field that holds its items.
    /// </summary>
    static readonly (Type Type, string Btn, string Item)[] DressPickers =
    {
        (typeof(dress_grid), "dress_btn", "dress"), (typeof(Shoes_grid), "shoes_btn", "shoes"),
        (typeof(Dool_Grid), "earring_btn", "earring"), (typeof(Necless_Grid), "necless_btn", "necless"),
    };

    static readonly (Type Type, string Btn, string Item)[] MakeUpPickers =
    {
        (typeof(makeup_eyeshade), "blush_btn", "eyeshade_sprite"), (typeof(Makeup_blushr), "blushr_btn", "blushrsprite"),
        (typeof(Makeup_lipstick), "lipstick_btn", "lipsprite"), (typeof(Eve_Lenz), "evelenz_btn", "Evelenz"),
    };

    /// <summary>
    /// The script on its own object, its object fields filled with objects named after them (arrays:
    /// n hidden items, item i at x = i), its particle fields with particles.
    /// </summary>
    static MonoBehaviour Rig(Type type, int n, params Type[] parts)
    {
        var host = Make(type.Name);
        // The host stays inactive while its fields are filled and is activated last, so, as in
        // Unity, the script doesn't wake before its fields are set.
        host.SetActive(false);
        var s = (MonoBehaviour)host.AddComponent(type);
        // Only instance fields are filled; static state such as lockcounter is left for the tests
        // to set.
        foreach (var f in type.GetFields().Where(f => !f.IsStatic))
        {
            // Every object made for a field gets the extra parts, for example a BoxCollider in the
            // lock tests.
            if (f.FieldType == typeof(GameObject)) f.SetValue(s, Make(f.Name, parts));
            else if (f.FieldType == typeof(ParticleSystem)) f.SetValue(s, Make(f.Name, typeof(ParticleSystem)).GetComponent<ParticleSystem>());
            else if (f.FieldType == typeof(GameObject[]))
                f.SetValue(s, Enumerable.Range(0, n).Select(i =>
                {
                    var g = Make(f.Name + i, parts);
                    // Item i sits at (i, 1, 0), so a hit effect moved onto item 3 reads (3, 1, 0).
                    // Items start hidden, so any item that shows was shown by the script.
                    g.transform.position = new Vector3(i, 1, 0);
                    g.SetActive(false);
                    return g;
                }).ToArray());
        }
        host.SetActive(true);
        return s;
    }

    static T Rig<T>(int n, params Type[] parts) where T : MonoBehaviour { return (T)Rig(typeof(T), n, parts); }

    /// <summary>
    /// Reads a public field by name through reflection; a misspelt name makes GetField return null
    /// and the test fails with an exception.
    /// </summary>
    static object Field(object s, string name) { return s.GetType().GetField(name).GetValue(s); }
    static GameObject[] Items(object s, string name) { return (GameObject[])Field(s, name); }
    static bool[] Shown(GameObject[] items) { return items.Select(g => g.activeSelf).ToArray(); }
    /// <summary>
    /// Only(4, 3) gives false, false, false, true: index 3, which is the fourth item and so pick 4.
    /// </summary>
    static bool[] Only(int n, int i) { return Enumerable.Range(0, n).Select(k => k == i).ToArray(); }

    static MonoBehaviour[] Pickers((Type Type, string Btn, string Item)[] kinds)
    {
        Sounds("clickbtn");
        // Each picker is rigged with four items in every array field.
        return kinds.Select(k => Rig(k.Type, 4)).ToArray();
    }

    /// <summary>Trigger patches name1..nameN with the tag, a box and a hidden sprite.</summary>
    /// <summary>A grid's next: its hit plays, a second later the loading screen goes on to the scene of that number.</summary>
    static void NextGoesOnAfterASecond(MonoBehaviour grid, ParticleSystem hit1, int number, string scene)
    {
        LoadingScene.SceneNumber = 0;
        grid.SendMessage("next");
        // The hit plays at once, but the scene number is still 0 at 0.9 s. By 3.1 s the loading
        // screen has the number and has gone on to the given scene.
        Assert.True(hit1.isPlaying);
        Engine.Run(0.9f);
        Assert.Equal(0, LoadingScene.SceneNumber);
        Engine.Run(2.2f);
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal(new[] { "LoadingScene", scene }, Engine.ScenesLoaded);
    }

    static BoxCollider[] Patches(string name, int n, string tag, GameObject parent, params Type[] more)
    {
        // Patches are numbered from 1, so Patches("part", 4, ...) makes part1 to part4.
        return Enumerable.Range(1, n).Select(i =>
        {
            var g = Make(name + i, typeof(BoxCollider), typeof(SpriteRenderer));
            foreach (var t in more) g.AddComponent(t);
            // With worldPositionStays false, the patch keeps its local position under the parent,
            // and it stays inactive while that parent is inactive.
            if (parent != null) g.transform.SetParent(parent.transform, false);
            g.tag = tag;
            g.GetComponent<SpriteRenderer>().enabled = false;
            return g.GetComponent<BoxCollider>();
        }).ToArray();
    }

    [Fact]
    public void Saved_lock_flags_open_their_tiers_and_leave_the_others_locked()
    {
        // Lock flags 1 and 3 are saved, so tiers 1 and 3 should open while tiers 2 and 4 stay
        // locked.
        PlayerPrefs.SetInt("lock1", 1);
        PlayerPrefs.SetInt("lock3", 1);
        var scripts = new[] { typeof(Lock_Count), typeof(DressLocker_Counter), typeof(ShoesLock_Counter) }.Select(t => Rig(t, 0, typeof(BoxCollider))).ToArray();
        var fields = scripts.SelectMany(s => s.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (f.Name, Go: (GameObject)f.GetValue(s)))).ToList();
        // Every collider is turned off first, so any collider found on afterwards was turned on by
        // a lock script.
        foreach (var f in fields) f.Go.GetComponent<BoxCollider>().enabled = false;
        Engine.Frame();

        foreach (var (name, go) in fields)
        {
            // The number is taken from the digits in the field name, so "thread6" gives 6.
            int n = int.Parse(new string(name.Where(char.IsDigit).ToArray()));
            // "thread" fields come in tiers of four, so 6 gives (6 + 3) / 4 = 2. "shoes" fields 1
            // to 3 are tier 1 and the rest tier 2. Everything else comes in tiers of three, so 4
            // gives (4 + 2) / 3 = 2.
            int tier = name.StartsWith("thread") ? (n + 3) / 4 : name.StartsWith("shoes") ? (n <= 3 ? 1 : 2) : (n + 2) / 3;
            bool open = tier == 1 || tier == 3;
            // A field whose name contains "lock" must be hidden when its tier is open; any other
            // field must have its collider on exactly when its tier is open.
            Assert.True(name.Contains("lock") ? go.activeSelf != open : go.GetComponent<BoxCollider>().enabled == open, name);
        }
    }

    [Fact]
    public void Round_item_grid_shows_the_tapped_item_and_next_goes_on_to_the_make_up_panels()
    {
        LoadingScreenOnLoad();
        Make("tk2dCamera", typeof(tk2dCamera));
        Sounds("clickbtn");
        var grid = Rig<Main_Grid>(3, typeof(Animator));
        grid.roundgrid[0].SetActive(true);
        Engine.Frame();

        // Pick 3 shows roundgrid[2], stops the third button's animator, moves the hit effect onto
        // mainhit[2] and plays it with the click sound. A later pick 2 switches the shown item to
        // roundgrid[1].
        grid.SendMessage("grid_btn", 3);
        Assert.Equal(Only(3, 2), Shown(grid.roundgrid));
        Assert.Equal(new[] { true, true, false }, grid.btn.Select(b => b.GetComponent<Animator>().enabled));
        Assert.Equal(grid.mainhit[2].transform.position, grid.hit.transform.position);
        Assert.True(grid.hit.isPlaying && Sound("clickbtn").isPlaying);
        grid.SendMessage("grid_btn", 2);
        Assert.Equal(Only(3, 1), Shown(grid.roundgrid));

        // Next on the round grid goes to scene 8, the make-up panels.
        NextGoesOnAfterASecond(grid, grid.hit1, 8, "MakeUpPanelsScene");
    }

    [Fact]
    public void Make_up_panels_show_the_tapped_panel_and_next_goes_on_after_a_second()
    {
        LoadingScreenOnLoad();
        Make("tk2dCamera", typeof(tk2dCamera));
        Sounds("clickbtn");
        var panels = Rig<Main_GridMakeUp>(3);
        panels.grid[0].SetActive(true);
        Engine.Frame();

        // Pick 2 shows index 1 in both grid and grid_asset and moves the hit onto mainhit[1]; next
        // then goes to scene 9.
        panels.SendMessage("grid_btn", 2);
        Assert.Equal(Only(3, 1), Shown(panels.grid));
        Assert.Equal(Only(3, 1), Shown(panels.grid_asset));
        Assert.Equal(panels.mainhit[1].transform.position, panels.hit.transform.position);
        Assert.True(panels.hit.isPlaying);

        NextGoesOnAfterASecond(panels, panels.hit1, 9, "DressUpScene");
    }

    [Fact]
    public void Dress_up_pickers_show_the_pick_and_bring_next_in_once_all_four_kinds_are_picked()
    {
        var next = Make("button_next");
        var pickers = Pickers(DressPickers);
        Engine.Frame();

        for (int k = 0; k < 4; k++)
        {
            Assert.Equal(Vector3.zero, next.transform.localPosition);
            // Two picks in a row leave only the last one shown: 2 then 4 leaves index 3, with the
            // hit on item 3 at (3, 1, 0).
            pickers[k].SendMessage(DressPickers[k].Btn, 2);
            pickers[k].SendMessage(DressPickers[k].Btn, 4);
            Assert.Equal(Only(4, 3), Shown(Items(pickers[k], DressPickers[k].Item)));
            var hit = (ParticleSystem)Field(pickers[k], "hit");
            Assert.True(hit.isPlaying);
            Assert.Equal(new Vector3(3, 1, 0), hit.transform.position);
            Engine.Run(2f);
        }
        // "button_next" stays at the origin until all four kinds are picked. A second after the
        // last pick its scale is between 0.8 and 0.85, and 1.1 s later it has reached its final
        // place.
        Engine.Run(1f);
        Assert.InRange(next.transform.localScale.x, 0.8f, 0.85f);
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(4.056639f, 2.565267f, 0), next.transform.localPosition);
    }

    [Fact]
    public void Make_up_pickers_move_the_tool_to_the_face_and_bring_next_in_once_all_four_are_picked()
    {
        var next = Make("button_next");
        var boxes = Enumerable.Range(0, 2).Select(i =>
        {
            var b = Make("box" + i, typeof(BoxCollider));
            // The "boxoff" boxes must be off while a tool moves and on again 1.2 s after each
            // pick.
            b.tag = "boxoff";
            return b.GetComponent<BoxCollider>();
        }).ToArray();
        var pickers = Pickers(MakeUpPickers);
        var tools = new[] { ("eyeshade", -0.9f, 2.17f), ("blushr", -0.61f, 2.15f), ("lipstick", -1.38f, 1.08f) };
        // The tool arrays are shown here because Rig hides them.
        for (int k = 0; k < 3; k++) foreach (var t in Items(pickers[k], tools[k].Item1)) t.SetActive(true);
        Engine.Frame();

        for (int k = 0; k < 3; k++)
        {
            // Pick 2 moves tool [1] to that kind's place on the face within one second.
            pickers[k].SendMessage(MakeUpPickers[k].Btn, 2);
            Assert.Equal(Only(4, 1), Shown(Items(pickers[k], MakeUpPickers[k].Item)));
            Assert.All(boxes, b => Assert.False(b.enabled));
            Engine.Run(1f);
            Assert.Equal(new Vector3(tools[k].Item2, tools[k].Item3, 0), Items(pickers[k], tools[k].Item1)[1].transform.localPosition);
            Assert.All(boxes, b => Assert.False(b.enabled));
            Engine.Run(0.2f);
            Assert.All(boxes, b => Assert.True(b.enabled));
            Assert.Equal(Vector3.zero, next.transform.localPosition);
        }
        // Straight after eye-shade pick 3, the tool picked before, eyeshade[1], is at (-1.96, 0,
        // 0), and eyeshade_sprite[2] is the one shown.
        pickers[0].SendMessage("blush_btn", 3);
        Assert.Equal(new Vector3(-1.96f, 0, 0), Items(pickers[0], "eyeshade")[1].transform.localPosition);
        Assert.Equal(Only(4, 2), Shown(Items(pickers[0], "eyeshade_sprite")));

        // The lens kind has no tool; its pick alone completes the four, and "button_next" is in
        // place 2.1 s later.
        pickers[3].SendMessage("evelenz_btn", 3);
        Assert.Equal(Only(4, 2), Shown(Items(pickers[3], "Evelenz")));
        Engine.Run(2.1f);
        Assert.Equal(new Vector3(3.650356f, 2.622236f, 0), next.transform.localPosition);
    }

    [Fact]
    public void The_right_tool_fades_its_colour_in_to_full_and_the_sparkle_plays_once()
    {
        var sparkle = Make("MyPart", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        // Each entry gives the fade script, its colour field and the tag of the tool that fades
        // it; the blush colour answers to "spanch".
        var kinds = new[] { (typeof(Alpha_increase), "lipstick", "lipstick"), (typeof(Eye_shadealpha), "eyeshade", "eyeshade"), (typeof(blushr_alpha), "blushr", "spanch") };
        var scripts = kinds.Select(k => Rig(k.Item1, 0, typeof(SpriteRenderer))).ToArray();
        var colours = kinds.Select((k, i) => ((GameObject)Field(scripts[i], k.Item2)).GetComponent<SpriteRenderer>()).ToArray();
        foreach (var c in colours) c.color = new Color(1, 1, 1, 0);
        var tools = kinds.Select(k =>
        {
            var t = Make(k.Item3 + " tool", typeof(BoxCollider));
            t.tag = k.Item3;
            return t.GetComponent<BoxCollider>();
        }).ToArray();
        var comb = Make("comb", typeof(BoxCollider)).GetComponent<BoxCollider>();
        Engine.Frame();

        // A comb and a wrong tool do nothing even after 15 s: script (i + 1) % 3 gets tool i, so
        // each script sees the next kind's tool.
        foreach (var s in scripts) s.SendMessage("OnTriggerEnter", comb);
        for (int i = 0; i < 3; i++) scripts[(i + 1) % 3].SendMessage("OnTriggerEnter", tools[i]);
        Engine.Run(15f);
        Assert.All(colours, c => Assert.Equal(0f, c.color.a));
        Assert.False(sparkle.isPlaying);

        // One contact with the right tool gives a partial fade after 3 s. A second contact takes
        // the colour to full alpha, and the sparkle has then played exactly three times, once per
        // script.
        for (int i = 0; i < 3; i++) scripts[i].SendMessage("OnTriggerEnter", tools[i]);
        Engine.Run(3f);
        Assert.All(colours, c => Assert.InRange(c.color.a, 0.05f, 0.95f));
        Assert.False(sparkle.isPlaying);
        for (int i = 0; i < 3; i++) scripts[i].SendMessage("OnTriggerEnter", tools[i]);
        Engine.Run(15f);
        Assert.All(colours, c => Assert.True(c.color.a >= 1));
        Assert.Equal(3, sparkle.PlayCount);
    }

    [Fact]
    public void The_chosen_look_shows_only_the_picked_item_of_each_kind()
    {
        Make("button_next");
        var kinds = DressPickers.Concat(MakeUpPickers).ToArray();
        var pickers = Pickers(kinds);
        Engine.Frame();
        // Picks are 1-based per kind: the four dress kinds first, then the four make-up kinds, in
        // the order of the kinds array.
        int[] picks = { 2, 3, 4, 1, 3, 2, 4, 2 };
        for (int k = 0; k < 8; k++) pickers[k].SendMessage(kinds[k].Btn, picks[k]);
        Application.LoadLevel("LoadingScene");
        Engine.Frame();

        var looks = new MonoBehaviour[] { Rig<Dress_make>(4), Rig<DressUp_Active>(4) };
        // Every item of the look scripts is shown first, so an item found hidden was hidden by the
        // scripts.
        foreach (var s in looks) foreach (var g in s.GetType().GetFields().Select(f => f.GetValue(s)).OfType<GameObject[]>().SelectMany(a => a)) g.SetActive(true);
        Engine.Frame();
        var fields = new[] { "dress_active", "shoes_active", "earrring_active", "necless_active", "eyeshade", "blush", "lipstick", "eyelenz" };
        // Each field is checked only on the look scripts that have it, and pick p must leave just
        // index p - 1 shown.
        for (int k = 0; k < 8; k++)
            foreach (var s in looks.Where(s => s.GetType().GetField(fields[k]) != null))
                Assert.Equal(Only(4, picks[k] - 1), Shown(Items(s, fields[k])));
    }

    [Fact]
    public void Bath_runs_soap_mask_scrub_shampoo_and_shower_in_turn_and_next_goes_to_the_round_items()
    {
        MainCamera();
        var bathSounds = new[] { "brushsound", "shamposound", "soapsound", "bubblesound" };
        Sounds(bathSounds.Append("clickbtn").ToArray());
        // The sounds are started so the test can see the bath stop them when the soap and shampoo
        // steps end.
        foreach (var n in bathSounds) Sound(n).Play();
        Particles("makepart", "brushpart", "shampopart", "soapart", "btnpart");
        Sprites("hand1", "dust", "hairband", "pimple1", "pimple2", "pimple3");
        var mask = Make("maskbtn", typeof(Animator)).GetComponent<Animator>();
        mask.enabled = false;
        Make("maskimg2");
        var nxt = Make("nxtbtn");
        Make("brush2", typeof(RectTransform), typeof(Image));
        var showerBtn = Make("showerbtn", typeof(Button)).GetComponent<Button>();
        showerBtn.enabled = false;
        GameObject scrubobj = Make("scrubobj"), shampoobj = Make("shampoobj");
        var brush = Make("brush", typeof(SpriteRenderer), typeof(Drag_Game3));
        var shower = Make("shower", typeof(BoxCollider));
        var soap = Make("soap", typeof(SpriteRenderer), typeof(Animator), typeof(Drag_Game3));
        var shampoo = Make("shampoo", typeof(SpriteRenderer), typeof(Drag_Game3));
        shampoo.GetComponent<BoxCollider>().enabled = false;
        foreach (var g in new[] { scrubobj, shampoobj, brush, shower }) g.SetActive(false);
        // Four scrub patches with animators, thirty bubble patches, and fifty-five shampoo patches
        // placed under the inactive shampoobj.
        var parts = Patches("part", 4, "scrub", null, typeof(Animator));
        var bubbles = Patches("bubble", 30, "bubbles", null);
        var shampo = Patches("shampo", 55, "shampo", shampoobj);
        // The same Scene2 script sits on five objects that share the scrub, shower, brush and
        // shampoo references, and each copy handles the contacts of its own object.
        var bath = new[] { Make("bath"), brush, shower, soap, shampoo }.Select(g =>
        {
            var s = g.AddComponent<brilarix.Scene2>();
            s.scrubobj = scrubobj; s.shower = shower; s.brush = brush; s.shampoobj = shampoobj;
            return s;
        }).ToArray();
        bath[1].listofscrumb.AddRange(parts.Prepend(parts[0]).Select(p => p.gameObject));
        Engine.Frame();

        // Once the soap has shown all thirty bubbles, the shower button turns on, the soap loses
        // its drag script and the soap sounds stop.
        foreach (var b in bubbles) soap.SendMessage("OnTriggerEnter", b);
        Assert.All(bubbles, b => Assert.True(b.GetComponent<SpriteRenderer>().enabled));
        Assert.True(showerBtn.enabled && soap.GetComponent<Drag_Game3>() == null);
        Assert.False(Sound("soapsound").isPlaying || Sound("bubblesound").isPlaying);
        bath[0].SendMessage("shower_btn");
        Assert.True(shower.activeSelf && !showerBtn.enabled);
        Engine.Frame();
        foreach (var b in bubbles) shower.SendMessage("OnTriggerEnter", b);
        // The shower destroys each patch it reaches; a destroyed object compares equal to null
        // through Unity's == operator.
        Assert.All(bubbles, b => Assert.True(b == null));
        Assert.True(scrubobj.activeSelf && !shower.activeSelf);

        // The mask step starts the mask animator, and 3.1 s later the brush appears with its
        // effect playing.
        bath[0].SendMessage("mask_fun");
        Assert.True(mask.enabled);
        Engine.Run(3.1f);
        Assert.True(brush.activeSelf && GameObject.Find("brushpart").GetComponent<ParticleSystem>().isPlaying);
        // Each part animates only while the brush is on it. The shower button turns on only after
        // scrubcolor follows the fourth part.
        foreach (var p in parts)
        {
            brush.SendMessage("OnTriggerEnter", p);
            Assert.True(p.GetComponent<Animator>().enabled);
            brush.SendMessage("OnTriggerExit", p);
            Assert.False(p.GetComponent<Animator>().enabled);
            bath[0].SendMessage("scrubcolor");
            Assert.Equal(p == parts[3], showerBtn.enabled);
        }
        Assert.False(brush.GetComponent<SpriteRenderer>().enabled);

        // Showering the parts hides all three pimples. The shampoo step opens 3 s later, with the
        // shower gone and the shampoo's collider on.
        bath[0].SendMessage("shower_btn");
        foreach (var p in parts) shower.SendMessage("OnTriggerEnter", p);
        Assert.All(new[] { 1, 2, 3 }, i => Assert.False(GameObject.Find("pimple" + i).GetComponent<SpriteRenderer>().enabled));
        Assert.False(shampoobj.activeSelf);
        Engine.Run(3f);
        Assert.True(shampoobj.activeSelf && !shower.activeSelf && shampoo.GetComponent<BoxCollider>().enabled);
        Engine.Run(2f);

        // Showing all fifty-five shampoo patches turns the shower button on, parks the shampoo at
        // (-2.53, -2.26) and stops every bath sound.
        foreach (var s in shampo) shampoo.SendMessage("OnTriggerEnter", s);
        Assert.All(shampo, s => Assert.True(s.enabled && s.GetComponent<SpriteRenderer>().enabled));
        Assert.True(showerBtn.enabled);
        Assert.Equal(new Vector3(-2.53f, -2.26f, 0), shampoo.transform.localPosition);
        Assert.All(bathSounds, n => Assert.False(Sound(n).isPlaying));
        bath[0].SendMessage("shower_btn");
        foreach (var s in shampo) shower.SendMessage("OnTriggerEnter", s);
        Assert.All(shampo, s => Assert.True(s == null));
        Engine.Run(1f);
        // A second after the last patch is washed off, the next button sits at (379, 241), and
        // nextbtn goes to scene 7.
        Assert.Equal(new Vector3(379, 241, 0), nxt.transform.localPosition);

        LoadingScene.SceneNumber = 0;
        bath[0].SendMessage("nextbtn");
        Engine.Run(1f);
        Assert.Equal(7, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
    }

    static Asset_Active Round()
    {
        Make("tk2dCamera", typeof(tk2dCamera));
        // The kite round is rigged with twelve items in each array field.
        return Rig<Asset_Active>(12);
    }

    [Fact]
    public void Kite_day_round_shows_the_next_kite_and_dress_each_visit_and_restart_and_menu_go_on()
    {
        Asset_Active round = null;
        // The lambda rigs a fresh round into round, and the checks after Restart read that fresh
        // round.
        LoadingScreenOnLoad(name => round = Round());
        // With kitevalue set to 10, the first visit shows kite and dress index 11, and the visit
        // after Restart shows index 1.
        Asset_Active.kitevalue = 10;
        round = Round();
        Engine.Frame();
        Assert.Equal(Only(12, 11), Shown(round.kiteshape));
        Assert.Equal(Only(12, 11), Shown(round.dresses));

        // The win and lose screens are kept here because round is replaced after Restart.
        GameObject win = round.win, lose = round.loose;
        LoadingScene.SceneNumber = 0;
        // Restart sets scene 6 after one second, not before, and hides the win and lose screens.
        round.SendMessage("Restart");
        Engine.Run(0.9f);
        Assert.Equal(0, LoadingScene.SceneNumber);
        Engine.Run(0.1f);
        Assert.Equal(6, LoadingScene.SceneNumber);
        Assert.False(win.activeSelf || lose.activeSelf);
        Engine.Run(2.1f);
        Assert.Equal(Only(12, 1), Shown(round.kiteshape));
        Assert.Equal(Only(12, 1), Shown(round.dresses));

        // Menu sets scene 10, and the load record ends with the loading screen going to "Main".
        round.SendMessage("Menu");
        Engine.Run(1f);
        Assert.Equal(10, LoadingScene.SceneNumber);
        Engine.Run(2.1f);
        Assert.Equal(new[] { "LoadingScene", "Compitition_Scene", "LoadingScene", "Main" }, Engine.ScenesLoaded);
    }

    [Fact]
    public void Win_screen_celebrates_and_home_after_a_won_round_opens_the_next_lock_tier()
    {
        MainCamera();
        Particles("btnpart");
        Sprites("hand1", "hand2");
        var end = Rig<brilarix.lastScene>(0);
        Engine.Frame();
        // The two celebration calls play both effects and hide both hands.
        end.SendMessage("anarfun1");
        end.SendMessage("anarfun2");
        Assert.True(end.part1.isPlaying && end.part2.isPlaying);
        Assert.False(GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled || GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled);

        // A won round with lockcounter 0 saves lock1. home_btn plays the button effect and goes to
        // scene 100 after one second.
        KiteMotor._level = true;
        brilarix.lastScene.lockcounter = 0;
        LoadingScene.SceneNumber = 0;
        end.SendMessage("home_btn");
        Assert.Equal(1, PlayerPrefs.GetInt("lock1"));
        Assert.True(GameObject.Find("btnpart").GetComponent<ParticleSystem>().isPlaying);
        Engine.Run(0.9f);
        Assert.Equal(0, LoadingScene.SceneNumber);
        Engine.Run(0.1f);
        Assert.Equal(100, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Engine.ActiveScene);

        // A Lock_Count rigged afterwards reads the saved flag: tier 1's kite lock is hidden and
        // tier 4's lock stays shown.
        var locks = Rig<Lock_Count>(0, typeof(BoxCollider));
        Engine.Frame();
        Assert.False(locks.kitelock1.activeSelf);
        Assert.True(locks.kitelock4.activeSelf);
    }

    [Fact]
    public void Each_won_round_saves_the_next_lock_flag_in_turn_and_a_lost_round_saves_none()
    {
        MainCamera();
        Particles("btnpart");
        var end = Rig<brilarix.lastScene>(0);
        brilarix.lastScene.lockcounter = 0;
        // A lost round saves no flag, and each won round saves the next one. The final win leaves
        // four flags among lock1 to lock5, so no fifth flag is saved.
        foreach (var (won, tiers) in new[] { (false, 0), (true, 1), (false, 1), (true, 2), (true, 3), (true, 4), (true, 4) })
        {
            KiteMotor._level = won;
            end.SendMessage("home_btn");
            Assert.Equal(tiers, Enumerable.Range(1, 5).Count(i => PlayerPrefs.GetInt("lock" + i) == 1));
        }
    }
}
