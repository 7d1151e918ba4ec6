/*
 * Builds each scene by hand from named parts and drives the main page, the two maps and the four
 * factory scripts through their button messages. After each step it checks timing, which parts are
 * shown or open, and which scene comes next. Factory<T> fills the script's GameObject fields by
 * reflection with switched-off parts and then lets its Start pan the belt. Steps presses one
 * button at a time and checks that the following button opens within a tenth of a second of its
 * wait, and Ending checks the last cap and the move to the loading scene. PlayMap reloads a map
 * scene once per stage and expects the open stage to follow a GameManager counter.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main page, the stage and factory maps, and the four factories.</summary>
public class FactoryTests : HostTest
{
    /// <summary>
    /// Stages[i] pairs with StageClicks[i]: Map wires stage i's button to send that message.
    /// Products and ProductClicks pair the same way.
    /// </summary>
    static readonly string[] Stages = { "cosmetic-factory", "shopping", "makeup", "princess-castle" };
    static readonly string[] StageClicks = { "CosmeticFactoryClick", "ShoppingClick", "MakeupClick", "PrincessCastleClick" };
    static readonly string[] Products = { "Lipstick", "Nail-Polish", "Eye-Shade", "Blusher" };
    static readonly string[] ProductClicks = { "LipstickClick", "NailpolishClick", "EyeshadeClick", "BlusherClick" };
    /// <summary>
    /// These are the parts the powder factories look up beyond the shared belt parts; PowderFactory
    /// adds "fluid-in-pipe" to them.
    /// </summary>
    static readonly string[] Powder = { "powder-machine-button", "powder-button-glow", "dropping-powder", "powder", "glitter",
        "bowl-button", "bowl-button-glow", "liquid", "cap-adder-button", "cap-adder-glow" };
    /// <summary>
    /// The order here is the order in which the nail-polish and powder tests pick and fill the
    /// colours.
    /// </summary>
    static readonly string[] FourColours = { "pink", "red", "green", "blue" };

    /// <summary>The random click sounds and the hit effect that every button plays.</summary>
    static void Common()
    {
        // Makes the click sound objects and the Hit_03 effect by name, before any script that
        // plays them is built.
        Sounds(ClickSounds);
        Particles("Hit_03");
    }

    /// <summary>A scene part with the sprite, glow, effect and button the scripts switch; all off.</summary>
    static GameObject Part(string name, GameObject parent = null)
    {
        // Every part carries all four components so a script can switch any of them. Sprite,
        // animator and button start off, so a part counts as shown or open only once a script
        // turns it on.
        var types = new[] { typeof(SpriteRenderer), typeof(Animator), typeof(ParticleSystem), typeof(tk2dButton) };
        var go = parent == null ? Make(name, types) : Make(name, parent, types);
        go.GetComponent<SpriteRenderer>().enabled = go.GetComponent<Animator>().enabled = go.GetComponent<tk2dButton>().enabled = false;
        return go;
    }

    /// <summary>
    /// A name that Find does not return counts as closed rather than failing, so Steps can check
    /// parts that are not reachable yet.
    /// </summary>
    static bool Open(string name)
    {
        var go = GameObject.Find(name);
        return go != null && go.GetComponent<tk2dButton>().enabled;
    }

    static bool Shown(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled; }

    /// <summary>A player's tap on an open button.</summary>
    static void Press(GameObject host, string button, string message)
    {
        // Press insists the button is open, so a step fails if the script has not opened it. Tests
        // that must press a closed button call Click directly instead.
        var b = GameObject.Find(button).GetComponent<tk2dButton>();
        Assert.True(b.enabled, button);
        Button(b.gameObject, host, message).Click();
    }

    /// <summary>Each step's button is pressed; the next one opens only once the step's waits have run.</summary>
    static void Steps(GameObject host, params (string button, string message, float wait, string next)[] steps)
    {
        foreach (var s in steps)
        {
            // Remembering the state before the press lets a step name a next button that is
            // already open; it must then stay open.
            bool already = Open(s.next);
            Press(host, s.button, s.message);
            // The two runs bound when next opens to the window from wait - 0.1 to wait + 0.1. For
            // a wait of 4, next must still be unchanged at 3.9 s and open by 4.1 s.
            Engine.Run(s.wait - 0.1f);
            Assert.True(already == Open(s.next), s.button + " opened " + s.next + " early");
            Engine.Run(0.2f);
            Assert.True(Open(s.next), s.next);
        }
    }

    /// <summary>
    /// A factory scene: its inspector fields (the product to pick sits in selection, hidden), each
    /// colour's button, glow, stick, fill and cap, the belt and the parts named; then its Start,
    /// which pans the belt to -4.78 and back to 4.78.
    /// </summary>
    static GameObject Factory<T>(string item, string[] colours, bool leverOn, params string[] parts) where T : MonoBehaviour
    {
        Common();
        var host = Make("factory");
        // The host stays inactive until every part exists, so the script cannot start before the
        // objects it looks up are made.
        host.SetActive(false);
        var script = Add<T>(host);
        // Each public GameObject field of T gets a part named after the field. "selection" and
        // "lever" are found later only because T has fields with those names.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(script, Part(f.Name));
        var selection = GameObject.Find("selection");
        // The product's button is open under selection, which is then hidden, so the product is
        // reachable only once the script shows selection.
        Part(item, selection).GetComponent<tk2dButton>().enabled = true;
        selection.SetActive(false);
        // The lipstick and nail-polish tests start with the lever open; the powder factories open
        // it only after the powder step.
        GameObject.Find("lever").GetComponent<tk2dButton>().enabled = leverOn;
        // Each colour gets five parts; for "pink" they are "pink-button", "pink-outer-glow",
        // "pink-stick", "pink" and "pink-cap".
        foreach (var c in colours) foreach (var s in new[] { "-button", "-outer-glow", "-stick", "", "-cap" }) Part(c + s);
        foreach (var p in parts.Concat(new[] { "bg", "indicator", "conveyer-rollers", "lines", "cap", "cap-adder", "button" })) Part(p);
        // next is a child of button, so when Ending checks that button has slid to x 8, next has
        // moved with it.
        Part("next", GameObject.Find("button")).GetComponent<tk2dButton>().enabled = true;
        host.SetActive(true);

        Engine.Frame();
        // After the first frame, the bg part must be within 0.1 of -4.78 at 1.98 s. At 4.08 s it
        // must be back at 4.78 within 1e-3.
        Engine.Run(1.98f);
        Assert.Equal(-4.78, GameObject.Find("bg").transform.position.x, 0.1);
        Engine.Run(2.1f);
        Assert.Equal(4.78, GameObject.Find("bg").transform.position.x, 1e-3);
        return host;
    }

    /// <summary>The last cap: every product capped and gone on, the next button slides in and leads on.</summary>
    static void Ending(GameObject host, string cap, float wait, string item, string[] colours, int number)
    {
        // The last cap opens nothing, so it is pressed here instead of in Steps. Each product,
        // named item then colour (for example "lipstickblue"), must end at local x 11 with its cap
        // shown.
        Press(host, cap, "CapAdderClick");
        Engine.Run(wait);
        foreach (var c in colours)
        {
            Assert.True(Shown(c + "-cap"), c);
            Assert.Equal(11, GameObject.Find(item + c).transform.localPosition.x, 1e-3);
        }
        Assert.Equal(8, GameObject.Find("button").transform.localPosition.x, 1e-3);
        Press(host, "next", "Next");
        Engine.Frame();
        // The number each factory expects is 12 for lipstick, nail polish and eye shade, and 101
        // for blusher.
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
    }

    /// <summary>The eye-shade and blusher chain: powder, lever, bowl, then belt, filler and cap per colour.</summary>
    static void PowderFactory<T>(string item, string click, float leverWait, float bowlWait, int number) where T : MonoBehaviour
    {
        // The lever starts closed, so the powder button step must open it.
        var host = Factory<T>(item, FourColours, false, Powder.Append("fluid-in-pipe").ToArray());
        // The chain: the powder button opens the lever after 4 s, the lever opens the bowl after
        // leverWait, and the bowl opens the product after bowlWait.
        Steps(host, ("powder-machine-button", "PowderButtonClick", 4, "lever"), ("lever", "LeverClick", leverWait, "bowl-button"),
            ("bowl-button", "BowlButtonClick", bowlWait, item));
        for (int i = 0; i < 4; i++)
        {
            var c = FourColours[i];
            Steps(host, (item, click, 2, c + "-button"), (c + "-button", "FillerButtonClick", 6.4f, "cap-adder-button"));
            // The fourth colour's cap is left to Ending, which checks the finish instead of the
            // product reopening.
            if (i < 3) Steps(host, ("cap-adder-button", "CapAdderClick", 4, item));
        }
        Ending(host, "cap-adder-button", 7.1f, item, FourColours, number);
    }

    /// <summary>
    /// Every stage gets a glow and a closed button that sends its click message to the map; the map
    /// script alone decides which one opens.
    /// </summary>
    static GameObject Map<T>(string[] stages, string[] clicks) where T : MonoBehaviour
    {
        Common();
        var map = Make("map");
        Add<T>(map);
        for (int i = 0; i < stages.Length; i++)
        {
            Part(stages[i] + "-glow");
            Button(Part(stages[i]), map, clicks[i]);
        }
        return map;
    }

    /// <summary>
    /// Plays a map through: only the stage that the count names glows and opens; its click sets the
    /// count and the scene number, and the loading screen goes on to that scene; back on the map,
    /// the next stage is the open one.
    /// </summary>
    static void PlayMap<T>(string scene, string[] stages, string[] clicks, Func<int> count, int[] numbers, string[] scenes) where T : MonoBehaviour
    {
        // Each load of the map scene rebuilds the map; the loading screen is built for
        // "LoadingScene", and any other scene gets nothing.
        LoadingScreenOnLoad(name => { if (name == scene) Map<T>(stages, clicks); });
        Application.LoadLevel(scene);
        for (int i = 0; i < stages.Length; i++)
        {
            Engine.Frame();
            Engine.Frame();
            for (int j = 0; j < stages.Length; j++)
            {
                // On visit i only stage i is open and glowing, so a counter starting at 0 leads
                // through the stages in array order.
                Assert.Equal(i == j, Open(stages[j]));
                Assert.Equal(i == j, GameObject.Find(stages[j] + "-glow").GetComponent<Animator>().enabled);
            }
            GameObject.Find(stages[i]).GetComponent<tk2dButton>().Click();
            // 2.1 s after the click the counter has risen by one and the loading screen has moved
            // on to that stage's scene number and scene.
            Engine.Run(2.1f);
            Assert.Equal(i + 1, count());
            Assert.Equal(numbers[i], LoadingScene.SceneNumber);
            Assert.Equal(scenes[i], Engine.ActiveScene);
            // Reloading the map scene starts the next visit, which should open the following
            // stage.
            Application.LoadLevel(scene);
        }
    }

    [Fact]
    public void Play_on_the_main_page_hits_clicks_and_opens_the_stage_map()
    {
        Common();
        var page = Make("page");
        Add<MainPageSceneScript>(page);
        var play = Button(Make("play"), page, "PlayButtonClick");
        // Moving the button off the origin lets the test prove that the hit effect is placed at
        // the pressed button.
        play.transform.position = new Vector3(1, 2, 0);
        Engine.Frame();
        play.Click();
        var hit = GameObject.Find("Hit_03");
        Assert.True(hit.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(play.transform.position, hit.transform.position);
        // Exactly one of the eighteen click sounds plays for one press, whichever one is picked.
        Assert.Equal(1, ClickSounds.Sum(n => Sound(n).PlayCount));
        Engine.Frame();
        Assert.Equal("3.MainSelectionScene", Engine.ActiveScene);
    }

    [Fact]
    public void Stage_map_opens_the_stages_in_turn_through_the_loading_screen()
    {
        // The counter starts at 0 so the first visit opens the first stage.
        GameManager.Instance.count1 = 0;
        PlayMap<MainSelectionSceneScript>("3.MainSelectionScene", Stages, StageClicks, () => GameManager.Instance.count1,
            new[] { 12, 13, 14, 15 }, new[] { "CosmeticFactorySelectionScene", "ShoppingScene", "MakeUpScene", "CastleScene" });
    }

    [Fact]
    public void Factory_map_opens_the_products_in_turn()
    {
        GameManager.Instance.count2 = 0;
        // Scene numbers and scenes follow the Products order, so the nail-polish stage, second on
        // the map, leads to 20.
        PlayMap<CosmeticFactorySelectionSceneScript>("CosmeticFactorySelectionScene", Products, ProductClicks, () => GameManager.Instance.count2,
            new[] { 17, 20, 18, 19 }, new[] { "LipstickScene", "NailPolishScene", "3.EyeShadeScene", "BlusherScene" });
    }

    [Fact]
    public void Maps_open_nothing_once_every_stage_is_done()
    {
        // A count of 4 is past the last stage index, so neither map should open or light any
        // stage.
        GameManager.Instance.count1 = 4;
        GameManager.Instance.count2 = 4;
        Map<MainSelectionSceneScript>(Stages, StageClicks);
        Map<CosmeticFactorySelectionSceneScript>(Products, ProductClicks);
        Engine.Frame();
        foreach (var s in Stages.Concat(Products))
        {
            Assert.False(Open(s), s);
            Assert.False(GameObject.Find(s + "-glow").GetComponent<Animator>().enabled, s);
        }
    }

    [Fact]
    public void Lipstick_factory_makes_five_lipsticks_then_goes_to_the_factory_map()
    {
        var colours = new[] { "blue", "red", "pink", "purple", "green" };
        var host = Factory<LipstickScript>("lipstick", colours, true, colours.Select(c => c + "-shaped")
            .Concat(new[] { "coconut-oil-in-pipe", "coconut-oil", "shaper-button", "shaper-outer-glow", "shaper" }).ToArray());
        // The indicator is shown and animated only until the lever is pulled.
        Assert.True(Shown("indicator"));
        Assert.True(GameObject.Find("indicator").GetComponent<Animator>().enabled);
        Steps(host, ("lever", "LeverClick", 4, "lipstick"));
        Assert.False(Shown("indicator"));
        for (int i = 0; i < 5; i++)
        {
            var c = colours[i];
            // For each colour: picking the lipstick opens the colour's filler in 2 s, filling
            // opens the shaper in 8 s, and shaping opens the cap adder in 5 s. After that the
            // colour's shaped sprite is shown.
            Steps(host, ("lipstick", "LipstickClick", 2, c + "-button"), (c + "-button", "FillerButtonClick", 8, "shaper-button"),
                ("shaper-button", "ShaperClick", 5, "cap-adder"));
            Assert.True(Shown(c + "-shaped"));
            if (i < 4) Steps(host, ("cap-adder", "CapAdderClick", 4, "lipstick"));
        }
        Ending(host, "cap-adder", 7.1f, "lipstick", colours, 12);
    }

    [Fact]
    public void Lever_pulled_twice_runs_the_oil_once()
    {
        var host = Factory<LipstickScript>("lipstick", new[] { "blue" }, true, "coconut-oil-in-pipe", "coconut-oil");
        var lever = Button(GameObject.Find("lever"), host, "LeverClick");
        // The second pull comes 1 s later through a direct Click; only one hit effect and one
        // click sound are allowed.
        lever.Click();
        Engine.Run(1);
        lever.Click();
        Assert.Equal(1, GameObject.Find("Hit_03").GetComponent<ParticleSystem>().PlayCount);
        Assert.Equal(1, ClickSounds.Sum(n => Sound(n).PlayCount));
    }

    /// <summary>The nail-polish factory with its bowl filled and the bottles to pick.</summary>
    static GameObject NailPolishFactory()
    {
        var host = Factory<NailPolishScript>("nailpolish", FourColours, true, "fluid-in-pipe", "fluid", "bowl-button", "bowl-button-glow", "mask", "handle");
        // The lever opens the bowl after 5 s, and the bowl opens the bottles after 3 s.
        Steps(host, ("lever", "LeverClick", 5, "bowl-button"), ("bowl-button", "BowlButtonClick", 3, "nailpolish"));
        return host;
    }

    [Fact]
    public void Nail_polish_factory_fills_and_caps_four_bottles_then_goes_to_the_factory_map()
    {
        var host = NailPolishFactory();
        for (int i = 0; i < 4; i++)
        {
            var c = FourColours[i];
            Steps(host, ("nailpolish", "NailPolishClick", 2, c + "-button"), (c + "-button", "FillerButtonClick", 8, "handle"));
            // In this factory the handle is the cap adder, and each cap reopens the bottles after
            // 5 s.
            if (i < 3) Steps(host, ("handle", "CapAdderClick", 5, "nailpolish"));
        }
        Ending(host, "handle", 9.1f, "nailpolish", FourColours, 12);
    }

    [Fact]
    public void Nail_polish_handle_caps_no_bottle_before_its_fill()
    {
        var host = NailPolishFactory();
        Steps(host, ("nailpolish", "NailPolishClick", 2, "pink-button"));
        // The handle is clicked directly while the pink bottle is still unfilled; 6 s later the
        // bottle must still sit at -4.1 and its filler stay open.
        Button(GameObject.Find("handle"), host, "CapAdderClick").Click();
        Engine.Run(6);
        Assert.Equal(-4.1, GameObject.Find("nailpolishpink").transform.localPosition.x, 1e-3);
        Assert.True(Open("pink-button"));
    }

    [Fact]
    public void Eye_shade_factory_makes_four_cases_then_goes_to_the_factory_map()
    {
        // Eye shade waits 2 s after the lever and 5 s after the bowl, then goes on to scene 12.
        PowderFactory<EyeShadeSceneScript>("eyeshade", "EyeShadeClick", 2, 5, 12);
    }

    [Fact]
    public void Blusher_factory_makes_four_blushers_then_goes_back_to_the_stage_map()
    {
        // Blusher waits 4 s at both steps and goes on to scene 101.
        PowderFactory<BlusherSceneScript>("blusher", "BlusherClick", 4, 4, 101);
    }
}
