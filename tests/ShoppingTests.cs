/*
 * Each test plays one scene of a shopping game under the test host. It builds the named objects
 * the scene script looks up, attaches the script, advances simulated time with Engine.Run and
 * Engine.Frame, and then checks positions, enabled renderers and animators, sounds, particles and
 * which scene loads next. The shop helpers share instance state: Shop creates the basket that Item
 * wires into each item's slot script and that Drop and InBasket use, so Shop must run before Item.
 * The points counter gives each item's target point its own x.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Main menu, mode choice, shop entrance, garden, the three shops, pop-ups, drag, cash machine.</summary>
public class ShoppingTests : HostTest
{
    /// <summary>
    /// Set by Shop; Item, Drop and InBasket read it, so it is null until Shop has run.
    /// </summary>
    GameObject basket;
    /// <summary>
    /// Gives each item's point the next x (0, 1, 2, …), so no two points share a position within a
    /// test.
    /// </summary>
    int points;

    /// <summary>
    /// Looks the object up by name on each call, so every helper below checks the current state of
    /// whatever object carries that name.
    /// </summary>
    static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    static bool Shown(string name) { return Get<SpriteRenderer>(name).enabled; }
    static bool Animating(string name) { return Get<Animator>(name).enabled; }
    static bool Playing(string name) { return Get<AudioSource>(name).isPlaying; }
    static bool Emitting(string name) { return Get<ParticleSystem>(name).isPlaying; }
    /// <summary>
    /// Compares the length of the difference vector, so the tolerance bounds the distance between
    /// the vectors, not each axis; the message shows both values.
    /// </summary>
    static void Near(Vector3 want, Vector3 got, float tolerance = 1e-3f) { Assert.True((want - got).magnitude < tolerance, want + " != " + got); }
    /// <summary>
    /// Inclusive range check, so want ± tolerance passes.
    /// </summary>
    static void Near(float want, float got, float tolerance) { Assert.InRange(got, want - tolerance, want + tolerance); }
    /// <summary>
    /// Converts an absolute scene time into a run length, e.g. at Time.time 5.3, At(12.5f) runs 7.2
    /// seconds; the cash-machine test uses it to follow a fixed timeline.
    /// </summary>
    static void At(float time) { Engine.Run(time - Time.time); }
    /// <summary>"name", "name (1)" .. "name (last)", as Unity names copies.</summary>
    static string[] Copies(string name, int last) { return Enumerable.Range(0, last + 1).Select(i => i == 0 ? name : name + " (" + i + ")").ToArray(); }

    /// <summary>
    /// Creates each object with its SpriteRenderer off, so Shown later proves the script itself
    /// turned it on.
    /// </summary>
    static void Hidden(params string[] names)
    {
        foreach (var n in names) Make(n, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Creates each object with its Animator off, so Animating later proves the script started it.
    /// </summary>
    static void Still(params string[] names)
    {
        foreach (var n in names) Make(n, typeof(Animator)).GetComponent<Animator>().enabled = false;
    }

    /// <summary>After a script's next button: one second later the loading screen loads with this number.</summary>
    static void LoadsAfterASecond(int number)
    {
        // Cleared so the final check proves the script wrote the number rather than leaving an
        // earlier value.
        LoadingScene.SceneNumber = 0;
        // Just short of the one-second delay, nothing may have loaded yet.
        Engine.Run(0.9f);
        Assert.Empty(Engine.ScenesLoaded);
        // Another 0.2 s takes the total to 1.1 s, past the delay, and exactly one load must have
        // happened.
        Engine.Run(0.2f);
        Assert.Equal(new[] { "LoadingScene" }, Engine.ScenesLoaded);
        Assert.Equal(number, LoadingScene.SceneNumber);
    }

    static PopUPHandler Popups()
    {
        // The pop-up sounds exist before the handler is added, so it finds them when it starts.
        Sounds("Win1", "Win2", "Win3", "Win4", "Pick3Sound", "Pick4Sound");
        var p = Add<PopUPHandler>(Make("PopUPHandler"));
        p.Mask = Make("Mask");
        // Starting position of the mask; the pop-up test measures the mask's x against the value
        // it reads here.
        p.Mask.transform.position = new Vector3(-5.26f, 3.029887f, 0.05f);
        p._SampleSprite = Make("sample", typeof(SpriteRenderer));
        // Every public Sprite field gets a sprite named after that field, so the name on the
        // sample renderer shows which field the handler chose.
        foreach (var f in typeof(PopUPHandler).GetFields().Where(f => f.FieldType == typeof(Sprite))) f.SetValue(p, new Sprite { name = f.Name });
        return p;
    }

    /// <summary>
    /// Goes through the static Instance, so callers need no reference to the handler.
    /// </summary>
    static Sprite PopUpSprite() { return PopUPHandler.Instance._SampleSprite.GetComponent<SpriteRenderer>().sprite; }

    /// <summary>A shop scene (Kite_shopping, Dress_Shopping, Shoes_Shopping) with its basket, points and pop-ups.</summary>
    T Shop<T>() where T : MonoBehaviour
    {
        MainCamera();
        Sounds("shopping_mall", "walking", "clickbtn");
        Particles("next_particle");
        Hidden("indicator");
        Popups();
        // The basket needs a BoxCollider because Drop hands its collider to the item; the tag is
        // what tells it apart from other colliders, such as the untagged floor in the caps test.
        basket = Make("basket", typeof(BoxCollider));
        basket.tag = "basket";
        basket.transform.position = new Vector3(1, -3, 0);
        // The shop's own target points sit at x 0 to 6, y -2; InBasket compares dropped items
        // against these positions.
        var names = new[] { "kite1point", "kite2point", "kite3point", "thread1point", "thread1point2", "thread1point3", "thread1point4" };
        for (int i = 0; i < names.Length; i++) Make(names[i]).transform.position = new Vector3(i, -2, 0);
        var shop = Add<T>(Make("Shop"));
        // Each public GameObject field of the shop script gets a new object named after the field
        // and carrying an Animator, so tests can find girlbody, cam_Move or nexbtn by name and
        // check Animating.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(shop, Make(f.Name, typeof(Animator)));
        return shop;
    }

    /// <summary>A draggable item with its slot script: it is its own item, and its point (if any) is made for it.</summary>
    GameObject Item<T>(string name) where T : MonoBehaviour
    {
        // Carries Drag_Game3 so InBasket can check that a successful drop removes it.
        var go = Make(name, typeof(SpriteRenderer), typeof(Drag_Game3));
        var slot = Add<T>(go);
        var point = Make(name + "point");
        // Item points go at y 2, apart from the shop points at y -2; e.g. Item("s1") makes
        // "s1point", which the shoe test checks.
        point.transform.position = new Vector3(points++, 2, 0);
        // The slot script's GameObject fields are filled by name: "basket" gets the shared basket,
        // "point" gets the new point, and any other field gets the item itself.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(slot, f.Name == "basket" ? basket : f.Name == "point" ? point : go);
        return go;
    }

    /// <summary>
    /// Imitates a trigger hit by sending OnTriggerEnter with the target's BoxCollider, so the
    /// target must have one.
    /// </summary>
    static void Drop(GameObject item, GameObject into) { item.SendMessage("OnTriggerEnter", into.GetComponent<BoxCollider>()); }

    /// <summary>
    /// A drop has taken hold when the item is parented to the basket, sits at the named point, and
    /// has lost its drag script.
    /// </summary>
    void InBasket(GameObject item, string point)
    {
        Assert.Equal(basket.transform, item.transform.parent);
        Assert.Equal(GameObject.Find(point).transform.position, item.transform.position);
        Assert.Null(item.GetComponent<Drag_Game3>());
    }

    /// <summary>
    /// Local position of the shop's next button; tests compare it before and after the basket is
    /// full.
    /// </summary>
    static Vector3 NextButton() { return GameObject.Find("nexbtn").transform.localPosition; }

    /// <summary>The main menu scene, with its own music playing.</summary>
    static AudioSource MenuScene()
    {
        MainCamera();
        Sounds("clickbtn");
        Particles("rate", "more");
        // The music object "bg" sits under "sound" and is already playing before the menu starts,
        // so the test can check it outlives the scene.
        var music = Make("bg", Make("sound"), typeof(AudioSource)).GetComponent<AudioSource>();
        music.Play();
        var menu = Add<MainMenu>(Make("MainMenu"));
        menu.arm = Make("arm");
        menu.title = Make("title");
        menu.rate_us = Make("rate_us");
        menu.more_game = Make("more_game");
        menu.hit1 = Make("hit1", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        return music;
    }

    [Fact]
    public void Main_menu_swings_its_art_opens_rate_and_more_and_play_loads_the_mode_choice_keeping_the_music()
    {
        var music = MenuScene();
        var menu = Get<MainMenu>("MainMenu");
        // Half a second in, the swing and pulse animations are mid-way: the arm's -3.5° shows as
        // 356.5 because euler z is reported in [0, 360).
        Engine.Run(0.5f);
        Assert.True(Advertisement.Banner.isShowing);
        Assert.Equal(BannerPosition.TOP_LEFT, Advertisement.Banner.position);
        Assert.Equal(tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit, Get<tk2dCamera>("tk2dCamera").CurrentResolutionOverride.autoScaleMode);
        Near(360 - 3.5f, menu.arm.transform.localEulerAngles.z, 0.01f);
        Near(new Vector3(0.8f, 0.8f, 1), menu.title.transform.localScale, 0.01f);
        Near(new Vector3(0.9f, 0.9f, 1), menu.more_game.transform.localScale, 0.01f);
        Engine.Run(0.5f);
        // By one second the title has scaled back to full size.
        Near(Vector3.one, menu.title.transform.localScale, 0.01f);

        // Each button is wired to a named method on the menu; only the matching particle system
        // may start.
        Button(Make("rate_btn"), menu.gameObject, "Rate_Us").Click();
        Assert.True(Emitting("rate") && !Emitting("more"));
        Button(Make("more_btn"), menu.gameObject, "More_Game").Click();
        Assert.True(Emitting("more"));
        // Both store links must open in this order, one per button.
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.dressup.salon",
            "https://play.google.com/store/apps/developer?id=Example+Studio" }, Engine.OpenedUrls);

        Button(Make("play"), menu.gameObject, "playbtn").Click();
        Assert.True(menu.hit1.isPlaying);
        // Rate, more and play each play the click once, giving three.
        Assert.Equal(3, Sound("clickbtn").PlayCount);
        // Play loads the loading screen with number 1000 after one second.
        LoadsAfterASecond(1000);
        // The menu script is destroyed with its scene, so the Unity null check is false.
        Assert.False(menu);
        Assert.True(music && music.isPlaying);

        // Loading the menu again builds a second music object; after one frame that new one is
        // gone and the original keeps playing, so returning to the menu never doubles the music.
        Application.LoadLevel("Main");
        Engine.Frame();
        var own = MenuScene();
        Engine.Frame();
        Assert.False(own);
        Button(Make("play"), GameObject.Find("MainMenu"), "playbtn").Click();
        Engine.Run(1.1f);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Assert.True(music && music.isPlaying);
    }

    [Fact]
    public void Mode_choice_freezes_its_buttons_after_five_seconds_and_normal_goes_on_to_the_shop_entrance()
    {
        MainCamera();
        var choice = Add<Charki_Button>(Make("ModeSelection"));
        choice.normal = Make("normal", typeof(Animator));
        choice.special = Make("special", typeof(Animator));
        choice.audio = Make("click", typeof(AudioSource)).GetComponent<AudioSource>();
        // The mode buttons animate for five seconds; at 4.9 s both still animate, and at 5.1 s
        // both have stopped.
        Engine.Run(4.9f);
        Assert.True(Animating("normal") && Animating("special"));
        Engine.Run(0.2f);
        Assert.False(Animating("normal") || Animating("special"));

        // Cleared so the check shows that Normal_Selection stores the value it was sent.
        Charki_Button.IsNormal_Value = 0;
        choice.SendMessage("Normal_Selection", 2);
        Assert.True(choice.audio.isPlaying);
        Assert.Equal(2, Charki_Button.IsNormal_Value);
        LoadsAfterASecond(1);
    }

    [Fact]
    public void Shop_entrance_walks_the_girl_in_shrinking_then_loads_the_kite_shop()
    {
        MainCamera();
        Sounds("walking");
        Still("girl");
        Add<Shop_Enter>(Make("ShopEnter")).girl = GameObject.Find("girl");
        LoadingScene.SceneNumber = 0;
        // Before two seconds the girl and the footsteps stay still while the banner is already
        // showing.
        Engine.Run(1.9f);
        Assert.True(Advertisement.Banner.isShowing);
        Assert.False(Animating("girl") || Playing("walking"));
        Engine.Run(0.2f);
        Assert.True(Animating("girl") && Playing("walking"));
        // By 9.1 s the walk has ended at a tenth of her size at the shop door, but nothing has
        // loaded yet.
        Engine.Run(7f);
        var girl = GameObject.Find("girl").transform;
        Near(new Vector3(0.1f, 0.1f, 1), girl.localScale);
        Near(new Vector3(0.381f, -0.308f, 0), girl.localPosition);
        Assert.Empty(Engine.ScenesLoaded);
        // At 9.4 s the loading screen has been loaded with number 2.
        Engine.Run(0.3f);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Assert.Equal(2, LoadingScene.SceneNumber);
    }

    [Fact]
    public void Garden_digs_two_holes_sows_waters_and_grows_tomatoes_opening_one_button_at_a_time()
    {
        // The digging sound's object name, kept in a variable because several checks use it.
        string dig = "digging-in-dirt-using-shovel_MyFwQSEd (1)";
        Particles(Copies("Hit_03", 5).Concat(new[] { "Spiral_02.1.2 Fairydust", "shower_particl", "shower_particl (1)" }).ToArray());
        Sounds("particle1 (1)", "click (1)", dig, "coin-dime-dropping-on-wood-table_M1NcOqN_ (1)", "water_pour (1)");
        // Five hint copies and six mud copies start hidden; each dig or sow step shows the next
        // one.
        Hidden(Copies("Vector-Smart-Object-3", 4).Concat(Copies("mud", 5)).ToArray());
        // Each hole stage, stone and seed object exists once per hole: the plain name and its "
        // (1)" copy.
        foreach (var n in new[] { "small_Hole", "Mediam_Hole", "Large_Hole", "stone1", "stone2", "seeds" }) Hidden(Copies(n, 1));
        // Ten tomato copies and two plants start with their animators off, so growth shows up as
        // Animating.
        Still(Copies("tomatoo", 9).Concat(Copies("plant", 1)).ToArray());
        Make("front");
        var buttons = new[] { "Diging_Button", "Diging_Button1", "pack_seeds", "pack_seeds1", "water-tool 1", "water-tool 2" };
        var objects = buttons.Select(n => Make(n, typeof(Button), typeof(Animator))).ToArray();
        // The shovel is a child of the first dig button, so it moves along with that button.
        Make("shovel", objects[0], typeof(SpriteRenderer));
        // The second of each pair starts hidden (and open); the first starts shown and shut.
        for (int i = 0; i < buttons.Length; i++)
        {
            objects[i].GetComponent<Animator>().enabled = false;
            objects[i].GetComponent<Button>().enabled = i % 2 == 1;
            objects[i].SetActive(i % 2 == 0);
        }
        var garden = Add<Button_Move>(Make("garden"));
        garden.Diging_Button = objects[0]; garden.Diging_Button1 = objects[1];
        garden.pack_1 = objects[2]; garden.pack_2 = objects[3];
        garden.water_tool_1 = objects[4]; garden.water_tool_2 = objects[5];
        // Asserts that the named button is the only open one among the buttons GameObject.Find can
        // still see (inactive ones drop out); null means none may be open.
        System.Action<string> onlyOpen = n => Assert.Equal(n == null ? new string[0] : new[] { n },
            buttons.Where(t => GameObject.Find(t) != null && Get<Button>(t).enabled));
        // One step of the garden: only this button is open, the message shuts every button at
        // once, then the step runs for the given wait before the next one opens.
        System.Action<string, string, float> tap = (button, message, wait) =>
        {
            onlyOpen(button);
            garden.SendMessage(message);
            onlyOpen(null);
            Engine.Run(wait);
        };

        // On the first frame the fairy dust and its sound start, and no button is open yet.
        Engine.Frame();
        Assert.True(Emitting("Spiral_02.1.2 Fairydust") && Playing("particle1 (1)"));
        onlyOpen(null);
        // After three seconds the first hint shows and the dig button has slid in to (373, -70).
        Engine.Run(3f);
        Assert.True(Shown("Vector-Smart-Object-3"));
        Near(new Vector3(373, -70, 0), objects[0].transform.localPosition);

        // Three digs deepen the first hole: small, then medium, then large with its stones; the
        // last dig needs the longest wait, and afterwards the first dig button is deactivated.
        tap("Diging_Button", "Tool_Click", 3.3f);
        Assert.True(Shown("small_Hole") && Shown("mud") && !Shown("Mediam_Hole") && !Playing(dig));
        tap("Diging_Button", "Tool_Click", 3.3f);
        Assert.True(Shown("Mediam_Hole") && Shown("mud (1)") && !Shown("Large_Hole"));
        tap("Diging_Button", "Tool_Click", 4.8f);
        Assert.True(Shown("Large_Hole") && Shown("stone1") && Shown("stone2") && Shown("mud (2)") && Shown("Vector-Smart-Object-3 (1)"));
        Assert.False(objects[0].activeSelf);

        // The second hole goes through the same three stages with its own " (1)" copies and the
        // next mud and hint copies.
        tap("Diging_Button1", "Tool_Click_2", 3.3f);
        Assert.True(Shown("small_Hole (1)") && Shown("mud (3)"));
        tap("Diging_Button1", "Tool_Click_2", 2.5f);
        Assert.True(Shown("Mediam_Hole (1)") && Shown("mud (4)"));
        tap("Diging_Button1", "Tool_Click_2", 7.3f);
        Assert.True(Shown("Large_Hole (1)") && Shown("stone1 (1)") && Shown("stone2 (1)") && Shown("mud (5)") && Shown("Vector-Smart-Object-3 (2)"));

        // Each pack sows one hole; sowing the second brings the watering can to (340, -9).
        tap("pack_seeds", "Pack_seeds", 5.1f);
        Assert.True(Shown("seeds") && !Shown("seeds (1)") && Shown("Vector-Smart-Object-3 (3)") && !objects[2].activeSelf);
        tap("pack_seeds1", "Pack_seeds2", 8.1f);
        Assert.True(Shown("seeds (1)") && Shown("Vector-Smart-Object-3"));
        Near(new Vector3(340, -9, 0), objects[4].transform.localPosition);

        // Watering runs for about four seconds: the shower, plant and pour are on at 2.1 s and off
        // at 4.1 s, when the first can is gone.
        tap("water-tool 1", "Water_Tool_Click", 2.1f);
        Assert.True(Emitting("shower_particl") && Animating("plant") && Playing("water_pour (1)"));
        Engine.Run(2f);
        Assert.False(Emitting("shower_particl") || Animating("plant") || objects[4].activeSelf);
        // The second can sets all ten tomatoes growing; five seconds later every tomato animator
        // has stopped and the last hint shows.
        tap("water-tool 2", "Water_Tool_Click2", 6.1f);
        Assert.True(Copies("tomatoo", 9).All(Animating) && !objects[5].activeSelf);
        Engine.Run(5f);
        Assert.DoesNotContain(Copies("tomatoo", 9), Animating);
        Assert.True(Shown("Vector-Smart-Object-3 (4)"));
        Near(new Vector3(4.5f, -2.3f, 0), GameObject.Find("front").transform.localPosition);

        // Cleared so the check shows that the garden's next step sets 2 on its way to the loading
        // screen.
        LoadingScene.SceneNumber = 0;
        garden.SendMessage("Next_Button_Scene2");
        Engine.Frame();
        Assert.Equal("LoadingScene", Engine.ActiveScene);
        Assert.Equal(2, LoadingScene.SceneNumber);
    }

    [Fact]
    public void Kite_shop_takes_three_kites_and_four_threads_then_the_next_button_comes_in_and_loads_the_dress_shop()
    {
        var shop = Shop<Kite_shopping>();
        // Set to 9 so the counts checked below must come from the shop, not a leftover value.
        Kite_1.kite_plus = Thread_1.thread_plus = 9;
        var kites = new[] { Item<Kite_1>("1"), Item<kite_2>("2"), Item<kite_3>("3") };
        var threads = new[] { Item<Thread_1>("t1"), Item<Thread2_2>("t2"), Item<Thread_3>("t3"), Item<Thread_4>("t4") };
        Engine.Frame();
        var start = NextButton();
        // Each kite lands on its own kiteNpoint and is scaled to 0.6 in world space.
        for (int i = 0; i < 3; i++)
        {
            Drop(kites[i], basket);
            InBasket(kites[i], "kite" + (i + 1) + "point");
            Assert.Equal(new Vector3(0.6f, 0.6f, 0.6f), kites[i].transform.lossyScale);
        }
        // The manager records the kite indices 0, 1 and 2 in drop order.
        Assert.Equal(new[] { 0, 1, 2 }, GameManager.Instance.lst);
        Assert.Equal(3, Kite_1.kite_plus);
        // Before each thread drop a further 1.1 s passes with the next button unmoved; it only
        // moves once all seven items are in.
        for (int i = 0; i < 4; i++)
        {
            Engine.Run(1.1f);
            Assert.Equal(start, NextButton());
            Drop(threads[i], basket);
            // The first thread point has no suffix; the others are numbered 2 to 4.
            InBasket(threads[i], i == 0 ? "thread1point" : "thread1point" + (i + 1));
        }
        Assert.Equal(4, Thread_1.thread_plus);
        Assert.True(Playing("shopping_mall"));
        Engine.Run(1.1f);
        // With seven items in, the next button has moved to (7.987, 2.614).
        Assert.Equal(new Vector3(7.987f, 2.614f, 0), NextButton());

        shop.SendMessage("next_btn");
        Assert.True(Emitting("next_particle") && Playing("clickbtn"));
        LoadsAfterASecond(3);
    }

    [Fact]
    public void Kite_shop_takes_only_basket_drops_up_to_its_caps_and_shows_each_pop_up_once()
    {
        Shop<Kite_shopping>();
        var kites = new[] { Item<Kite_1>("1"), Item<kite_2>("2"), Item<kite_3>("3"), Item<kite_2>("4") };
        var threads = new[] { Item<Thread_1>("t1"), Item<Thread2_2>("t2"), Item<Thread_3>("t3"), Item<Thread_4>("t4"), Item<Thread_4>("t5") };
        Engine.Frame();
        // A drop on the untagged floor is ignored: no count rises and the item stays draggable.
        Drop(kites[0], Make("floor", typeof(BoxCollider)));
        Drop(threads[0], GameObject.Find("floor"));
        Assert.Equal(0, Kite_1.kite_plus + Thread_1.thread_plus);
        Assert.NotNull(kites[0].GetComponent<Drag_Game3>());

        // Dropping every item in turn stops at the caps of three kites and four threads; the
        // fourth kite and fifth thread keep their drag scripts and stay unparented.
        foreach (var item in kites.Concat(threads)) Drop(item, basket);
        Assert.Equal(new[] { 0, 1, 2 }, GameManager.Instance.lst);
        Assert.Equal(4, Thread_1.thread_plus);
        Assert.NotNull(kites[3].GetComponent<Drag_Game3>());
        Assert.NotNull(threads[4].GetComponent<Drag_Game3>());
        Assert.Null(kites[3].transform.parent);

        // Four presses, 2.6 s apart so each pop-up has finished, end on the four-item pop-up, yet
        // each pick sound has played only once.
        foreach (var pressed in new[] { kites[0], kites[1], threads[0], threads[1] })
        {
            pressed.SendMessage("OnMouseDown");
            Engine.Run(2.6f);
        }
        Assert.Equal("Pick4Item", PopUpSprite().name);
        Assert.Equal(1, Sound("Pick3Sound").PlayCount);
        Assert.Equal(1, Sound("Pick4Sound").PlayCount);
    }

    [Fact]
    public void Kite_shop_walks_the_girl_and_camera_while_a_walk_button_is_held()
    {
        var shop = Shop<Kite_shopping>();
        Engine.Frame();
        foreach (var walk in new[] { "next", "previous" })
        {
            // Holding a walk button starts the footsteps and body animation, and letting go stops
            // both.
            shop.SendMessage("action_down" + walk);
            Assert.True(Playing("walking") && Animating("girlbody"));
            Engine.Run(1f);
            shop.SendMessage("action_up" + walk);
            Assert.False(Playing("walking") || Animating("girlbody"));
            // After release a further second passes with no movement: one held second moved girl
            // and camera 1 unit right for next and back to 0 for previous.
            Engine.Run(1f);
            float x = walk == "next" ? 1 : 0;
            Assert.Equal(x, shop.girlbody.transform.localPosition.x, 3);
            Assert.Equal(x, shop.cam_Move.transform.localPosition.x, 3);
        }
    }

    [Fact]
    public void Dress_shop_takes_three_dresses_then_the_next_button_pulses_in_and_loads_the_shoe_shop()
    {
        var shop = Shop<Dress_Shopping>();
        // Set to 9 so the later list and count come from the shop.
        Dress_1.dress_plus = 9;
        var dresses = new[] { Item<Dress_1>("1"), Item<Dress_2>("2"), Item<Dress_3>("3") };
        Engine.Frame();
        // Pressing the third dress, then the first after the pop-up has closed, shows the
        // three-item pop-up once with its sound once.
        dresses[2].SendMessage("OnMouseDown");
        Engine.Run(2.6f);
        dresses[0].SendMessage("OnMouseDown");
        Assert.Equal("Pick3Item", PopUpSprite().name);
        Assert.Equal(1, Sound("Pick3Sound").PlayCount);

        // While the set is incomplete the next button stays at the origin; each dropped dress
        // draws at sorting order 1.
        for (int i = 0; i < 3; i++)
        {
            Engine.Run(1f);
            Assert.Equal(Vector3.zero, NextButton());
            Drop(dresses[i], basket);
            InBasket(dresses[i], "kite" + (i + 1) + "point");
            Assert.Equal(1, dresses[i].GetComponent<SpriteRenderer>().sortingOrder);
        }
        Assert.Equal(new[] { 0, 1, 2 }, GameManager.Instance.list1);
        // With all three in, the button arrives at (8.9, 2.13) half-scaled to 0.8, then grows back
        // to 1 a second later.
        Engine.Run(1f);
        Near(0.8f, shop.nexbtn.transform.localScale.x, 0.01f);
        Near(new Vector3(8.9f, 2.13f, 0), NextButton());
        Engine.Run(1f);
        Near(1f, shop.nexbtn.transform.localScale.x, 0.01f);

        shop.SendMessage("next_btn");
        LoadsAfterASecond(4);
    }

    [Fact]
    public void Shoe_shop_brings_the_next_button_with_three_shoes_and_three_jewels_and_loads_the_cash_machine()
    {
        var shop = Shop<Shoes_Shopping>();
        Shoes_1.shoes_plus = jewel_1.jewel_plus = 9;
        var shoes = new[] { Item<Shoes_1>("s1"), Item<Shoes_2>("s2"), Item<Shoes_3>("s3") };
        var jewels = new[] { Item<jewel_1>("j1"), Item<jewel_2>("j2"), Item<jewel_3>("j3") };
        Engine.Frame();
        var start = NextButton();
        // The next button waits for all six items, shoes and jewels alike; each goes to its own
        // point, e.g. s1 to s1point.
        foreach (var item in shoes.Concat(jewels))
        {
            Engine.Run(1.1f);
            Assert.Equal(start, NextButton());
            Drop(item, basket);
            InBasket(item, item.name + "point");
            Assert.Equal(1, item.GetComponent<SpriteRenderer>().sortingOrder);
        }
        // The full set shows the three-item pop-up, with its sound played once.
        Assert.Equal("Pick3Item", PopUpSprite().name);
        Assert.Equal(1, Sound("Pick3Sound").PlayCount);
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(7.987f, 2.614f, 0), NextButton());

        shop.SendMessage("next_btn");
        LoadsAfterASecond(5);
    }

    [Fact]
    public void Pop_up_shows_the_sprite_and_sound_for_its_value_ignores_requests_while_shown_and_resets()
    {
        var popup = Popups();
        Engine.Frame();
        // Parallel arrays: the value sent, the sprite field it should show and the sound it should
        // play; 3 and 10 give the same pop-up.
        var values = new[] { 1, 2, 3, 4, 5, 9, 10 };
        var shown = new[] { "Win1Compettion", "Pick4Item", "Pick3Item", "Win2Compettion", "Win3Compettion", "Win4Compettion", "Pick3Item" };
        var sounds = new[] { "Win1", "Pick4Sound", "Pick3Sound", "Win2", "Win3", "Win4", "Pick3Sound" };
        // next runs one ahead and wraps, so the last request is followed by the first value.
        for (int i = 0, next = 1; i < values.Length; i++, next = (i + 1) % values.Length)
        {
            var start = popup.Mask.transform.position.x;
            popup.StartShowPopUop(values[i]);
            Assert.Equal(shown[i], PopUpSprite().name);
            Assert.True(Playing(sounds[i]));
            Sound(sounds[i]).Stop();
            // A second request while one is showing is ignored: the sprite is unchanged and its
            // sound does not start.
            popup.StartShowPopUop(values[next]);
            Assert.Equal(shown[i], PopUpSprite().name);
            Assert.False(Playing(sounds[next]));
            // The mask slides out and back: at 1.25 s it is about halfway between its start and x
            // 1.5, e.g. from -5.26 to near -1.88, and by 2.55 s it is home again.
            Engine.Run(1.25f);
            Near((start + 1.5f) / 2, popup.Mask.transform.position.x, 0.1f);
            Engine.Run(1.3f);
            Near(start, popup.Mask.transform.position.x, 0.1f);
        }
    }

    [Fact]
    public void Dragged_item_shows_the_indicator_follows_the_pointer_and_goes_back_where_it_was_picked_up()
    {
        MainCamera();
        Hidden("indicator");
        var item = Make("item", typeof(SpriteRenderer), typeof(Drag_Game3));
        item.transform.position = new Vector3(2, 1, 0);
        // The touch starts at screen (640, 360); with this camera, 72 pixels make one world unit,
        // so a move of (128, -72) shifts the item by (16/9, -1).
        Engine.TouchDown(new Vector3(640, 360, 0));
        item.SendMessage("OnMouseDown");
        Assert.True(Shown("indicator"));
        // While dragged, the item draws at sorting order 8 and the indicator shows.
        Assert.Equal(8, item.GetComponent<SpriteRenderer>().sortingOrder);
        Engine.TouchMove(new Vector3(640 + 128, 360 - 72, 0));
        item.SendMessage("OnMouseDrag");
        Near(new Vector3(2 + 16f / 9, 0, 0), item.transform.position);
        Engine.TouchUp(new Vector3(640 + 128, 360 - 72, 0));
        item.SendMessage("OnMouseUp");
        Assert.False(Shown("indicator"));
        // Released away from any basket, the item returns to where it was picked up and the
        // indicator hides.
        Assert.Equal(new Vector3(2, 1, 0), item.transform.position);
    }

    [Fact]
    public void Cash_machine_story_walks_in_takes_the_cash_walks_back_then_next_loads_the_kite_day()
    {
        MainCamera();
        Sounds("walking", "Welcome_Atm", "machinestart", "clickbtn");
        Particles("next_particle");
        Make("legs", typeof(Animator));
        Make("card", typeof(SpriteRenderer));
        foreach (var n in new[] { "left-ahnd", "dollar--copy", "button_btn" }) Make(n);
        var atm = Add<Atm>(Make("Atm"));
        atm.character = Make("character");
        Engine.Frame();
        // This scene puts the banner at the bottom, unlike the menu's top banner.
        Assert.Equal(BannerPosition.BOTTOM_LEFT, Advertisement.Banner.position);
        Assert.True(Playing("walking"));
        // At 5.3 s the character has walked up to the machine, stopped, and been greeted.
        At(5.3f);
        Near(new Vector3(4.21f, -0.07f, 0), atm.character.transform.localPosition);
        Assert.True(Playing("Welcome_Atm") && !Playing("walking") && !Animating("legs"));
        // At 12.5 s the hand is raised to 220° and the machine starts with the card drawn above
        // it.
        At(12.5f);
        Assert.Equal(220f, GameObject.Find("left-ahnd").transform.localEulerAngles.z, 1);
        Assert.True(Playing("machinestart") && Get<SpriteRenderer>("card").sortingOrder == 1);
        // By 15 s the card is gone and the machine is quiet; at 19 s it runs again and the cash
        // has been parented to the hand.
        At(15f);
        Assert.False(Shown("card") || Playing("machinestart"));
        At(19f);
        Assert.True(Playing("machinestart"));
        Assert.Equal("left-ahnd", GameObject.Find("dollar--copy").transform.parent.name);
        // The walk back runs from 26 s to 32 s and ends at x 0.59.
        At(26f);
        Assert.True(Playing("walking") && Animating("legs"));
        At(32f);
        Near(new Vector3(0.59f, -0.07f, 0), atm.character.transform.localPosition);
        Assert.False(Playing("walking") || Animating("legs"));
        // The next button is still at the origin at 37.5 s and has slid to (3.96, -2.59) by 39 s.
        At(37.5f);
        Assert.Equal(Vector3.zero, GameObject.Find("button_btn").transform.localPosition);
        At(39f);
        Near(new Vector3(3.96f, -2.59f, 0), GameObject.Find("button_btn").transform.localPosition);

        atm.SendMessage("next_btn");
        Assert.True(Emitting("next_particle") && Playing("clickbtn"));
        LoadsAfterASecond(6);
    }
}
