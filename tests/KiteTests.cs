/*
 * Drives the kite game's scripts on hand-built scenes, checking positions, angles, enabled flags,
 * PlayerPrefs, GameManager fields and loaded scenes after timed runs. Helpers build the kite
 * choice, a fight round and the free flight. They set the scripts' fields directly and make the
 * named objects the scripts find. Joystick input comes from a single pointer-down at a screen
 * point on a 300 by 300 pad. In the tests, a press at x 300 steers right and one at x 0 steers
 * left. The other tests cover the ready and steer buttons, the camera, the background and the
 * thread trigger.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The kite choice, the fights, the ready and steer buttons, the camera, the background and the threads.</summary>
public class KiteTests : HostTest
{
    static readonly string[] Spirals = { "Spiral", "Spiral (1)", "Spiral (2)" };

    /// <summary>
    /// Index 0 keeps the bare name and other indexes are appended, so Nth("Boy_Kite", 3) gives
    /// "Boy_Kite3" and Nth("Boy_Kite", 0) gives "Boy_Kite".
    /// </summary>
    static string Nth(string name, int i) { return i == 0 ? name : name + i; }
    static GameObject Find(string name) { return GameObject.Find(name); }
    static Image Bar(string name) { return Find(name).GetComponent<Image>(); }
    static LineRenderer Line(string name) { return Find(name).GetComponent<LineRenderer>(); }
    static tk2dButton Btn(string name) { return Find(name).GetComponent<tk2dButton>(); }
    static ParticleSystem Spiral(int i) { return Find(Spirals[i]).GetComponent<ParticleSystem>(); }
    /// <summary>
    /// Maps an Euler z in [0, 360) to a signed angle, so 330 reads as -30 and tilt ranges can be
    /// checked with signs.
    /// </summary>
    static float Z(GameObject g) { var z = g.transform.localEulerAngles.z; return z > 180 ? z - 360 : z; }
    static void Touch(IPointerDownHandler pad, float x, float y) { pad.OnPointerDown(new PointerEventData { position = new Vector2(x, y) }); }

    static GameObject[] Row(string name)
    {
        // Objects are named name1 to name10 in order, so slot i holds kite number i + 1.
        return Enumerable.Range(1, 10).Select(i => Make(name + i)).ToArray();
    }

    static int[] Shown(GameObject[] row)
    {
        // Returns 1-based numbers of the active slots, the same numbers the picks save to
        // PlayerPrefs.
        return Enumerable.Range(1, row.Length).Where(i => row[i - 1].activeSelf).ToArray();
    }

    /// <summary>The kite choice screen with both sides' kites, glows, arrows and confirm buttons (off).</summary>
    static KitesSelection Choice()
    {
        MainCamera();
        Sounds("ps", "scrolls", "clicks");
        Particles(Spirals);
        foreach (var n in new[] { "red_back", "red_backp", "nextBtn" }) Make(n);
        var host = Make("KitesSelection");
        var c = Add<KitesSelection>(host);
        // Both confirm buttons start off, and both glows start hidden below.
        Button(Make("btnindian"), host, "Indian_Grid_Button").enabled = false;
        Button(Make("btnpakistani"), host, "Pakistani_Grid_Button").enabled = false;
        Button(Find("nextBtn"), host, "next_Btn");
        c.glowindian = Make("glowindian");
        c.glowpaki = Make("glowpaki");
        c.arrowindian = Make("arrowindian");
        c.arrowpaki = Make("arrowpaki");
        c.glowindian.SetActive(false);
        c.glowpaki.SetActive(false);
        c.IndianKites = Row("indian");
        c.PakistanKites = Row("pakistani");
        return c;
    }

    [Fact]
    public void Kite_choice_plays_its_intro_then_both_sides_pick_and_confirm_and_next_opens_the_fight()
    {
        var c = Choice();
        // At 4 s the intro sounds and the third spiral are playing and both panels are still high.
        // By 11.2 s the panels rest at y 0 and 0.33, the scroll sound has stopped, and the first
        // spiral has played twice.
        Engine.Run(4f);
        Assert.True(Sound("ps").isPlaying && Sound("scrolls").isPlaying && Spiral(2).isPlaying);
        Assert.True(Find("red_back").transform.localPosition.y > 4 && Find("red_backp").transform.localPosition.y > 3);
        Engine.Run(7.2f);
        Assert.Equal(0f, Find("red_back").transform.localPosition.y, 3);
        Assert.Equal(0.33f, Find("red_backp").transform.localPosition.y, 3);
        Assert.False(Sound("scrolls").isPlaying);
        Assert.Equal(2, Spiral(0).PlayCount);

        // Clicking confirm before any pick must leave nextButtonindian at 0.
        Btn("btnindian").Click();
        Engine.Run(0.2f);
        Assert.Equal(0, c.nextButtonindian);

        // Picks arrive as messages with the kite number in their name: "Selected_Kites_n" for the
        // Indian side and "Select_Kites_n" for the Pakistani side.
        c.SendMessage("Selected_Kites_4");
        c.SendMessage("Select_Kites_6");
        Assert.Equal(new[] { 4 }, Shown(c.IndianKites));
        Assert.Equal(new[] { 6 }, Shown(c.PakistanKites));
        Assert.Equal(4, PlayerPrefs.GetInt("IndianKites"));
        Assert.Equal(6, PlayerPrefs.GetInt("PakistanKites"));
        // next 2 comes from the Indian pick of 4, since (4 + 2) / 3 = 2. win 1 comes from the even
        // Pakistani pick, by the rules traced in the next test.
        Assert.Equal(2, GameManager.Instance.next);
        Assert.Equal(1, GameManager.Instance.win);
        Assert.True(c.glowindian.activeSelf && c.glowpaki.activeSelf);

        Engine.Frame();
        Btn("btnindian").Click();
        Btn("btnpakistani").Click();
        Engine.Run(0.12f);
        // Once both sides confirm, both buttons turn off and every glow and arrow hides within
        // 0.12 s. 2.8 s later the next button has slid to (-3.66, -0.83).
        Assert.False(Btn("btnindian").enabled || Btn("btnpakistani").enabled);
        Assert.False(c.glowindian.activeSelf || c.arrowindian.activeSelf || c.glowpaki.activeSelf || c.arrowpaki.activeSelf);
        Engine.Run(2.8f);
        Assert.Equal(new Vector3(-3.66f, -0.83f, 0), Find("nextBtn").transform.localPosition);

        Btn("nextBtn").Click();
        Engine.Frame();
        Assert.Equal("Compitition", Engine.ActiveScene);
    }

    [Fact]
    public void Each_pick_shows_its_kite_alone_saves_its_number_and_sets_next_and_win_as_written_and_escape_goes_to_main()
    {
        var c = Choice();
        var gm = GameManager.Instance;
        for (int n = 1; n <= 10; n++)
        {
            gm.next = gm.win = 0;
            c.SendMessage("Selected_Kites_" + n);
            Assert.Equal(new[] { n }, Shown(c.IndianKites));
            Assert.Equal(n, PlayerPrefs.GetInt("IndianKites"));
            // An Indian pick sets next to (n + 2) / 3, except that 10 sets 0, and sets win to 2 on
            // odd numbers. For n = 7 this gives next 3 and win 2.
            Assert.Equal(n == 10 ? 0 : (n + 2) / 3, gm.next);
            Assert.Equal(n % 2 == 1 ? 2 : 0, gm.win);

            gm.next = gm.win = 0;
            c.SendMessage("Select_Kites_" + n);
            Assert.Equal(new[] { n }, Shown(c.PakistanKites));
            Assert.Equal(n, PlayerPrefs.GetInt("PakistanKites"));
            Assert.Equal(0, gm.next);
            // A Pakistani pick leaves a zeroed next at 0 and sets win to 1 only on even numbers,
            // so n = 7 leaves win 0.
            Assert.Equal(n % 2 == 0 ? 1 : 0, gm.win);
        }
        // Twenty picks give twenty plays of the click sound.
        Assert.Equal(20, Sound("clicks").PlayCount);

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("Main", Engine.ActiveScene);
    }

    /// <summary>Ten kite groups, each holding its Boy_Kite; only the one at index active is shown.</summary>
    static GameObject[] Kites(int active)
    {
        var kites = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            kites[i] = Make("kite" + i);
            Make(Nth("Boy_Kite", i), kites[i]);
            kites[i].SetActive(i == active);
        }
        return kites;
    }

    /// <summary>A 300x300 joystick pad with its knob, its pivot at this screen point.</summary>
    static GameObject Pad(string name, Vector2 at)
    {
        var pad = Make(name, typeof(RectTransform), typeof(Image));
        Make("knob", pad, typeof(RectTransform), typeof(Image));
        pad.transform.position = at;
        ((RectTransform)pad.transform).sizeDelta = new Vector2(300, 300);
        return pad;
    }

    /// <summary>The fight's joystick (pivot at its right-bottom corner, on screen at (300, 0)), strings and rival kite.</summary>
    static VirtualJoystick Joystick(GameObject[] kites)
    {
        // These are the boy and girl string renderers and the named characters and rival kite that
        // the fight scripts look up.
        foreach (var n in new[] { "line Rendere_Boy", "line Rendere_Girl" }) Make(n, typeof(LineRenderer));
        foreach (var n in new[] { "Girl_Character", "Boy_Character", "Normal_Charki", "Special_Charki", "Girl_Kite" }) Make(n);
        var j = Add<VirtualJoystick>(Pad("joystick", new Vector2(300, 0)));
        j.Kites = kites;
        return j;
    }

    /// <summary>A fight round with the kite at that index; the rival starts at x 0, behind its lerp object at x 1.</summary>
    static KiteMotor Fight(int kite)
    {
        MainCamera();
        var kites = Kites(kite);
        var joystick = Joystick(kites);
        foreach (var n in new[] { "health", "ComputerHealth" }) Make(n, typeof(RectTransform), typeof(Image));
        Add<Girl_KiteMove>(Find("Girl_Kite"));
        // The rival's lerp object is named by the kite index like the Boy_Kite; its x of 1 is the
        // mark the rival must pass in the steering test.
        Make(Nth("lerpobject", kite)).transform.position = new Vector3(1, 0, 0);
        var m = Add<KiteMotor>(Find(Nth("Boy_Kite", kite)));
        m.Joystick = joystick;
        m.kites = kites;
        m.holdbtn1 = Make("hold", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
        m.losse = Make("lose");
        m.win = Make("win");
        // Both end panels start hidden, so the round test can tell which one a result shows.
        m.losse.SetActive(false);
        m.win.SetActive(false);
        return m;
    }

    [Fact]
    public void Fight_joystick_steers_and_tilts_the_kite_strings_follow_and_the_hold_button_answers_the_rival()
    {
        // healthplus is static, so it is zeroed here before the round.
        KiteMotor.healthplus = 0;
        var m = Fight(0);
        var kite = m.transform;
        kite.localPosition = new Vector3(0, 5, 0);
        Engine.Frame();
        // The hold button is not interactable after the first frame. By 1.6 s it is, and the
        // player's health has started to fall.
        Assert.False(m.holdbtn1.interactable);

        // A press at x 300 steers right. After 1 s the kite has moved past x 1 with y held at 5
        // and a tilt between -30 and -80 degrees. Each string's end tracks its kite.
        Touch(m.Joystick, 300, 150);
        Engine.Run(1f);
        Assert.True(kite.localPosition.x > 1);
        Assert.Equal(5f, kite.localPosition.y, 3);
        Assert.InRange(Z(m.gameObject), -80f, -30f);
        Assert.Equal(kite.localPosition, Line("line Rendere_Boy").GetPosition(1));
        Assert.True((Find("Girl_Kite").transform.localPosition - Line("line Rendere_Girl").GetPosition(1)).magnitude < 0.02f);

        Engine.Run(0.6f);
        Assert.True(m.holdbtn1.interactable);
        Assert.True(Bar("health").fillAmount < 1);
        Engine.Run(2.4f);
        // By 4 s the rival has passed x 1, and from then on the player's health stays steady for a
        // further second.
        Assert.True(Find("Girl_Kite").transform.position.x > 1);
        var health = Bar("health").fillAmount;
        Engine.Run(1f);
        Assert.Equal(health, Bar("health").fillAmount);

        // hold_btn adds 0.011 to the player's health and leaves the rival's bar at 0.99.
        m.hold_btn();
        Assert.Equal(health + 0.011f, Bar("health").fillAmount, 4);
        Assert.Equal(0.99f, Bar("ComputerHealth").fillAmount, 4);
    }

    [Fact]
    public void Fight_kite_snaps_back_inside_its_box()
    {
        var kite = Fight(0).transform;
        Engine.Frame();
        foreach (var p in new[] { new Vector3(9, 11, 0), new Vector3(-9, -1, 0) })
        {
            kite.localPosition = p;
            Engine.Frame();
            // x clamps to ±8.38 and y to the range 0.01 to 10.5. (9, 11, 0) snaps to (8.38, 10.5,
            // 0), and (-9, -1, 0) snaps to (-8.38, 0.01, 0).
            Assert.Equal(new Vector3(p.x > 0 ? 8.38f : -8.38f, p.y > 0 ? 10.5f : 0.01f, 0), kite.localPosition);
        }
    }

    [Fact]
    public void Fight_rounds_the_first_loss_or_win_replays_the_round_the_second_shows_its_panel()
    {
        KiteMotor.startscene = KiteMotor.startscene1 = 0;
        foreach (var bar in new[] { "health", "ComputerHealth" })
        {
            Engine.Reset();
            // The counters are read after the reset, so the checks after the two rounds are
            // relative to their starting values.
            int rounds = GameManager.Instance.scene_counter, plus = KiteMotor.healthplus;
            KiteMotor m = null;
            for (int round = 1; round <= 2; round++)
            {
                // Both rounds run on one engine state. Emptying the bar must load
                // Compitition_Scene once in all, so only the first round replays and the second
                // shows a panel.
                m = Fight(2);
                Bar(bar).fillAmount = 0;
                Engine.Run(0.1f);
                Assert.Equal(new[] { "Compitition_Scene" }, Engine.ScenesLoaded);
            }
            bool lost = bar == "health";
            Assert.Equal(lost, m.losse.activeSelf);
            Assert.Equal(!lost, m.win.activeSelf);
            Assert.Equal(!lost, KiteMotor._level);
            // An emptied player bar shows the lose panel and drives startscene to 2. An emptied
            // rival bar shows the win panel, sets _level and drives startscene1 to 2.
            Assert.Equal(2, lost ? KiteMotor.startscene : KiteMotor.startscene1);
            Assert.False(Line(lost ? "line Rendere_Boy" : "line Rendere_Girl").enabled);
            Assert.Equal(lost, Find("Girl_Kite").GetComponent<Girl_KiteMove>().enabled);
            Assert.Equal(rounds + 2, GameManager.Instance.scene_counter);
            Assert.Equal(rounds + 2, GameManager.Instance.dress_counter);
            // healthplus moves on by two, wrapping at 3, so a start of 2 ends at 1.
            Assert.Equal((plus + 2) % 3, KiteMotor.healthplus);
        }
    }

    /// <summary>The free flight: the script sits on the joystick pad "backgroudImage" (pivot at its left-bottom corner, at 0, 0).</summary>
    static kiteFlyingScript Flight()
    {
        MainCamera();
        PlayerPrefs.SetInt("IndianKites", 1);
        PlayerPrefs.SetInt("PakistanKites", 2);
        // Gravity is off so the kite's rigidbody does not pull it down during the timed runs.
        Make("kite", typeof(SpriteRenderer), typeof(Rigidbody)).GetComponent<Rigidbody>().useGravity = false;
        Make("girlKite", typeof(SpriteRenderer));
        foreach (var n in new[] { "lineRender", "girlLineRender" }) Make(n, typeof(LineRenderer));
        foreach (var n in new[] { "bird1", "bird2", "clouds1", "clouds2", "lerpObject", "energySign" }) Make(n);
        Find("energySign").transform.localScale = Vector3.zero;
        foreach (var n in new[] { "playerHealth", "enemyHealth" }) Make(n, typeof(RectTransform), typeof(Image));
        Sounds("menuBtnSound", "clickSound");
        var pad = Pad("backgroudImage", Vector2.zero);
        // The pad stays inactive while the script is added and given ten kite sprites, so it
        // starts with its list filled.
        pad.SetActive(false);
        var f = Add<kiteFlyingScript>(pad);
        f.kites = Enumerable.Range(1, 10).Select(i => new Sprite()).ToList();
        pad.SetActive(true);
        f.signButton = Make("signButton");
        Button(f.signButton, pad, "energyBtnFun").enabled = false;
        f.animatedObject = Make("energyAnim", typeof(Animator));
        foreach (var n in new[] { "menuBtn", "homeBtn", "volumeOnBtn", "volumeOffBtn" })
        {
            var b = Make(n, typeof(SpriteRenderer));
            b.transform.localPosition = new Vector3(4.26f, 0, 0);
            // All four buttons start at x 4.26; only the menu button is on, and volume-off moves
            // with volume-on as its child.
            Button(b, pad, n).enabled = n == "menuBtn";
        }
        Find("volumeOffBtn").transform.SetParent(Find("volumeOnBtn").transform, false);
        return f;
    }

    /// <summary>The menu opens, and home leads to the level selection.</summary>
    static void MenuThenHomeLeaves()
    {
        Btn("menuBtn").Click();
        Engine.Run(0.5f);
        Btn("homeBtn").Click();
        // 0.32 s after home is clicked, the level selection scene is active.
        Engine.Run(0.32f);
        Assert.Equal("levelSelectionScene", Engine.ActiveScene);
    }

    [Fact]
    public void Free_flight_moves_birds_and_clouds_the_joystick_steers_the_kite_in_its_box_and_the_energy_button_cuts_the_rival()
    {
        var f = Flight();
        var kite = Find("kite");
        kite.transform.localPosition = new Vector3(6, 5, 0);
        Find("girlKite").transform.position = new Vector3(-3, 2, 0);
        Engine.Run(0.1f);
        // In 0.1 s with no touch, the kite placed at (6, 5) ends at (4.7305, 3.595).
        Assert.Equal(new Vector3(4.7305f, 3.595f, 0), kite.transform.localPosition);

        // A press at x 0 steers left. After 0.3 s the kite has moved left and tilted over 20
        // degrees, the birds and clouds have spread to either side of x 0, and the energy sign,
        // its animation and its button are on.
        Touch(f, 0, 150);
        Engine.Run(0.3f);
        Assert.True(kite.transform.localPosition.x < 4.6f);
        Assert.True(Z(kite) > 20);
        Assert.True(Find("bird1").transform.position.x < 0 && Find("bird2").transform.position.x > 0);
        Assert.True(Find("clouds1").transform.position.x < 0 && Find("clouds2").transform.position.x > 0);
        Assert.True(Find("energySign").transform.localScale.x > 0);
        Assert.True(f.animatedObject.GetComponent<Animator>().enabled);
        Assert.True(f.signButton.GetComponent<tk2dButton>().enabled);

        // Thirty-four energy presses cut the rival. The script switches off, the rival's string
        // goes while the player's stays, and cuttedKite becomes 1.
        for (int i = 0; i < 34; i++) f.signButton.GetComponent<tk2dButton>().Click();
        Engine.Frame();
        Assert.False(f.enabled);
        Assert.False(Line("girlLineRender").enabled);
        Assert.True(Line("lineRender").enabled);
        Assert.Equal(1, GameManager.Instance.cuttedKite);

        MenuThenHomeLeaves();
    }

    [Fact]
    public void Free_flight_health_bars_change_colour_by_fill_and_an_empty_player_bar_cuts_the_player()
    {
        Flight();
        Find("lerpObject").transform.position = new Vector3(-5, 0, 0);
        // Fills of 0.8, 0.4 and 0.2 must give these colours exactly, on the player's and the
        // rival's bar alike.
        var bands = new[] { 0.8f, 0.4f, 0.2f };
        var colours = new[] { new Color(0f, 255f, 0f, 1f), new Color(255f, 255f, 0f, 1f), new Color(255f, 0f, 0f, 1f) };
        for (int i = 0; i < 3; i++)
        {
            Bar("playerHealth").fillAmount = Bar("enemyHealth").fillAmount = bands[i];
            Engine.Frame();
            Assert.Equal(colours[i], Bar("playerHealth").color);
            Assert.Equal(colours[i], Bar("enemyHealth").color);
        }
        Assert.False(Btn("signButton").enabled);

        // With cuttedKite 1, an empty player bar switches the script and the player's string off
        // and sets cuttedKite back to 0.
        GameManager.Instance.cuttedKite = 1;
        Bar("playerHealth").fillAmount = 0;
        Engine.Frame();
        Assert.False(Find("backgroudImage").GetComponent<kiteFlyingScript>().enabled);
        Assert.False(Line("lineRender").enabled);
        Assert.Equal(0, GameManager.Instance.cuttedKite);
    }

    [Fact]
    public void Free_flight_menu_opens_and_closes_the_home_and_volume_buttons_volume_toggles_and_home_leaves()
    {
        Flight();
        Engine.Frame();
        // The menu click plays its sound and turns itself off. By 0.5 s home and volume-on sit at
        // 3.12 and 3.68 and are on, and by 1 s the menu button is back on.
        Btn("menuBtn").Click();
        Assert.True(Sound("menuBtnSound").isPlaying);
        Assert.False(Btn("menuBtn").enabled);
        Engine.Run(0.5f);
        Assert.Equal(3.12f, Find("homeBtn").transform.localPosition.x, 3);
        Assert.Equal(3.68f, Find("volumeOnBtn").transform.localPosition.x, 3);
        Assert.True(Btn("homeBtn").enabled && Btn("volumeOnBtn").enabled);
        Assert.False(Btn("volumeOffBtn").enabled);
        Engine.Run(0.5f);
        Assert.True(Btn("menuBtn").enabled);

        AudioListener.volume = 0;
        // Each volume button sets the listener volume, on to 1 and off to 0, and hands the open
        // state and the shown sprite to the other.
        Btn("volumeOnBtn").Click();
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Btn("volumeOffBtn").enabled && !Btn("volumeOnBtn").enabled);
        Btn("volumeOffBtn").Click();
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Find("volumeOffBtn").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Find("volumeOnBtn").GetComponent<SpriteRenderer>().enabled);

        // The second menu click turns all three buttons off at once, and within 1 s they slide
        // back to 4.26. A direct click on home then leads to PrivacyPolicyScene.
        Btn("menuBtn").Click();
        Assert.False(Btn("homeBtn").enabled || Btn("volumeOnBtn").enabled || Btn("volumeOffBtn").enabled);
        Engine.Run(1f);
        Assert.Equal(4.26f, Find("homeBtn").transform.localPosition.x, 3);
        Btn("homeBtn").Click();
        Engine.Run(0.4f);
        Assert.Equal("PrivacyPolicyScene", Engine.ActiveScene);

        MenuThenHomeLeaves();
    }

    [Fact]
    public void Controls_slide_in_ready_sets_both_kites_flying_once_and_right_steers_the_boys_kite_four_steps()
    {
        var host = Make("controls");
        var p = Add<Player_Button>(host);
        p.Button_Control = Make("Button_Control");
        p.Hold_Control = Make("Hold_Control");
        p.radybtn = Make("radybtn", typeof(BoxCollider));
        p.girlkite = Make("girlkite");
        p.girlthread = Make("girlthread");
        p.boykite = Make("boykite");
        p.boythread = Make("boythread");
        p.audio = Make("readySound", typeof(AudioSource)).GetComponent<AudioSource>();
        p.parti = Make("readyParticles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        var right = Add<Right_Button>(host);
        right.boykite = p.boykite;
        right.boythread = p.boythread;

        // At 1.9 s the controls have not moved; by 3.1 s both have slid to their places at y
        // -1.49.
        Engine.Run(1.9f);
        Assert.Equal(Vector3.zero, p.Button_Control.transform.localPosition);
        Engine.Run(1.2f);
        Assert.Equal(new Vector3(0.1075072f, -1.49f, 0), p.Button_Control.transform.localPosition);
        Assert.Equal(new Vector3(1.12f, -1.49f, 0), p.Hold_Control.transform.localPosition);

        var ready = Button(p.radybtn, host, "Ready_Button");
        // Ready plays its sound and particles and turns off its own collider. After 1 s both kites
        // are near their marks, and by 2 s the boy's kite is back at the origin.
        ready.Click();
        Assert.True(p.audio.isPlaying && p.parti.isPlaying);
        Assert.False(p.radybtn.GetComponent<BoxCollider>().enabled);
        Engine.Run(1f);
        Assert.True((p.boykite.transform.localPosition - new Vector3(-2.49f, 2.57f, 0)).magnitude < 0.01f);
        Assert.True((p.girlkite.transform.localPosition - new Vector3(0.9855f, 1.176f, 0)).magnitude < 0.01f);
        Engine.Run(1f);
        Assert.True(p.boykite.transform.localPosition.magnitude < 0.01f);
        // A second ready click plays no second sound.
        ready.Click();
        Assert.Equal(1, p.audio.PlayCount);

        var xs = new[] { -2.14f, -1.68f, -1.41f, -1.07f };
        var zs = new[] { -7.17f, -16.25f, -22.48f, -26.94f };
        var steer = Button(Make("Right_Btn"), host, "Right_Btn");
        // Each press of Right_Btn moves the boy's kite and tilts its thread one step over 1.05 s.
        // The fifth press leaves the fourth step's x -1.07 and tilt -26.94, and the thread ends at
        // y scale 0.5.
        for (int i = 0; i < 5; i++)
        {
            steer.Click();
            Engine.Run(1.05f);
            Assert.Equal(xs[System.Math.Min(i, 3)], p.boykite.transform.localPosition.x, 3);
            Assert.Equal(zs[System.Math.Min(i, 3)], Z(p.boythread), 2);
        }
        Assert.Equal(0.5f, p.boythread.transform.localScale.y, 3);
    }

    [Fact]
    public void Camera_follows_the_active_kites_boy_kite_inside_its_bounds_at_its_own_depth()
    {
        var cam = Make("Main Camera");
        cam.transform.position = new Vector3(0, 0, -10);
        var kites = Kites(3);
        var target = Find("Boy_Kite3").transform;
        target.position = new Vector3(2, 1, 0);
        var follow = Add<Camera_Move>(cam);
        follow.kites = kites;
        // The bounds are private, so they are set by reflection before the first frame.
        foreach (var b in new[] { ("xMin", -1f), ("xMax", 5f), ("yMin", 0f), ("yMax", 3f) })
            typeof(Camera_Move).GetField(b.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(follow, b.Item2);
        Engine.Frame();
        // The camera follows Boy_Kite3 of the active group 3 and keeps its own z of -10. A target
        // at (9, -4) clamps to (5, 0).
        Assert.Equal(new Vector3(2, 1, -10), cam.transform.position);
        target.position = new Vector3(9, -4, 0);
        Engine.Frame();
        Assert.Equal(new Vector3(5, 0, -10), cam.transform.position);
    }

    [Fact]
    public void Background_moves_along_its_up_axis_with_the_joystick_left_and_its_right_axis_with_the_joystick_right()
    {
        MainCamera();
        var joystick = Joystick(Kites(0));
        var bg = Make("bg");
        // With z at 90 degrees, the bg's up axis points along world -x and its right axis along
        // world +y.
        bg.transform.rotation = Quaternion.Euler(0, 0, 90);
        var mover = Add<Bg_Mive>(bg);
        mover.Joystick = joystick;
        Engine.Run(0.5f);
        // After 0.5 s the bg has a Rigidbody and has not moved.
        Assert.NotNull(bg.GetComponent<Rigidbody>());
        Assert.Equal(Vector3.zero, bg.transform.position);

        // Pressing left for 1 s moves the bg along its up axis, so x falls to about -0.5 and y
        // stays 0. Pressing right then moves it along +y by a similar amount while x holds.
        Touch(joystick, 0, 150);
        Engine.Run(1f);
        var p = bg.transform.position;
        Assert.InRange(p.x, -0.55f, -0.4f);
        Assert.Equal(0f, p.y, 3);

        Touch(joystick, 300, 150);
        Engine.Run(1f);
        Assert.True(Mathf.Abs(bg.transform.position.x - p.x) < 0.02f);
        Assert.InRange(bg.transform.position.y, 0.4f, 0.55f);
    }

    [Fact]
    public void A_named_thread_entering_the_kite_sets_off_the_spirals_and_sound_once_other_objects_do_nothing()
    {
        Particles(Spirals);
        Sounds("ps");
        var kite = Make("kite", typeof(BoxCollider));
        Add<CompetitionSceneCollider>(kite);
        // The second "threads (4)p" finds the object made by the first and is sent only if its
        // collider is still on.
        foreach (var name in new[] { "threads (4)", "threads (4)p", "threads (4)p" })
        {
            var box = (Find(name) ?? Make(name, typeof(BoxCollider))).GetComponent<BoxCollider>();
            if (box.enabled) kite.SendMessage("OnTriggerEnter", box);
        }
        // The first "threads (4)p" turns its own collider off and plays the sound and every spiral
        // once. "threads (4)" keeps its collider and changes nothing.
        Assert.False(Find("threads (4)p").GetComponent<BoxCollider>().enabled);
        Assert.True(Find("threads (4)").GetComponent<BoxCollider>().enabled);
        Assert.Equal(1, Sound("ps").PlayCount);
        Assert.True(Spirals.Select((n, i) => Spiral(i).PlayCount).All(c => c == 1));
    }
}
