using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>K1-K7: the kite choice, the fights, the ready and steer buttons, the camera, the background and the threads.</summary>
public class KiteTests : HostTest
{
    static readonly string[] Spirals = { "Spiral", "Spiral (1)", "Spiral (2)" };

    static string Nth(string name, int i) { return i == 0 ? name : name + i; }
    static GameObject Find(string name) { return GameObject.Find(name); }
    static Image Bar(string name) { return Find(name).GetComponent<Image>(); }
    static LineRenderer Line(string name) { return Find(name).GetComponent<LineRenderer>(); }
    static tk2dButton Btn(string name) { return Find(name).GetComponent<tk2dButton>(); }
    static ParticleSystem Spiral(int i) { return Find(Spirals[i]).GetComponent<ParticleSystem>(); }
    static float Z(GameObject g) { var z = g.transform.localEulerAngles.z; return z > 180 ? z - 360 : z; }
    static void Touch(IPointerDownHandler pad, float x, float y) { pad.OnPointerDown(new PointerEventData { position = new Vector2(x, y) }); }

    static GameObject[] Row(string name)
    {
        return Enumerable.Range(1, 10).Select(i => Make(name + i)).ToArray();
    }

    static int[] Shown(GameObject[] row)
    {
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
        Button(Make("btnindian"), host, "Indian_Grid_Button").enabled = false;
        Button(Make("btnpakistani"), host, "Pakistani_Grid_Button").enabled = false;
        Button(Find("nextBtn"), host, "next_Btn");
        c.glowindian = Make("glowindian");
        c.glowpaki = Make("glowpaki");
        c.arrowindian = Make("arrowindian");
        c.arrowpaki = Make("arrowpaki");
        c.IndianKites = Row("indian");
        c.PakistanKites = Row("pakistani");
        return c;
    }

    [Fact]
    public void Kite_choice_plays_its_intro_then_both_sides_pick_and_confirm_and_next_opens_the_fight()
    {
        var c = Choice();
        Engine.Run(4f);
        Assert.True(Sound("ps").isPlaying && Sound("scrolls").isPlaying && Spiral(2).isPlaying);
        Assert.True(Find("red_back").transform.localPosition.y > 4 && Find("red_backp").transform.localPosition.y > 3);
        Engine.Run(7.2f);
        Assert.Equal(0f, Find("red_back").transform.localPosition.y, 3);
        Assert.Equal(0.33f, Find("red_backp").transform.localPosition.y, 3);
        Assert.False(Sound("scrolls").isPlaying);
        Assert.Equal(2, Spiral(0).PlayCount);

        Btn("btnindian").Click();
        Engine.Run(0.2f);
        Assert.Equal(0, c.nextButtonindian);

        c.Selected_Kites_4();
        c.Select_Kites_6();
        Assert.Equal(new[] { 4 }, Shown(c.IndianKites));
        Assert.Equal(new[] { 6 }, Shown(c.PakistanKites));
        Assert.Equal(4, PlayerPrefs.GetInt("IndianKites"));
        Assert.Equal(6, PlayerPrefs.GetInt("PakistanKites"));
        Assert.Equal(2, GameManager.Instance.next);
        Assert.Equal(1, GameManager.Instance.win);
        Assert.True(c.glowindian.activeSelf && c.glowpaki.activeSelf);

        Engine.Frame();
        Btn("btnindian").Click();
        Btn("btnpakistani").Click();
        Engine.Run(0.12f);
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
            Assert.Equal(n == 10 ? 0 : (n + 2) / 3, gm.next);
            Assert.Equal(n % 2 == 1 ? 2 : 0, gm.win);

            gm.next = gm.win = 0;
            c.SendMessage("Select_Kites_" + n);
            Assert.Equal(new[] { n }, Shown(c.PakistanKites));
            Assert.Equal(n, PlayerPrefs.GetInt("PakistanKites"));
            Assert.Equal(0, gm.next);
            Assert.Equal(n % 2 == 0 ? 1 : 0, gm.win);
        }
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
        Make(Nth("lerpobject", kite)).transform.position = new Vector3(1, 0, 0);
        var m = Add<KiteMotor>(Find(Nth("Boy_Kite", kite)));
        m.Joystick = joystick;
        m.kites = kites;
        m.holdbtn1 = Make("hold", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
        m.losse = Make("lose");
        m.win = Make("win");
        m.losse.SetActive(false);
        m.win.SetActive(false);
        return m;
    }

    [Fact]
    public void Fight_joystick_steers_and_tilts_the_kite_strings_follow_and_the_hold_button_answers_the_rival()
    {
        KiteMotor.healthplus = 0;
        var m = Fight(0);
        var kite = m.transform;
        kite.localPosition = new Vector3(0, 5, 0);
        Engine.Frame();
        Assert.False(m.holdbtn1.interactable);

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
        Assert.True(Find("Girl_Kite").transform.position.x > 1);
        var health = Bar("health").fillAmount;
        Engine.Run(1f);
        Assert.Equal(health, Bar("health").fillAmount);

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
            KiteMotor m = null;
            for (int round = 1; round <= 2; round++)
            {
                m = Fight(2);
                Bar(bar).fillAmount = 0;
                Engine.Run(0.1f);
                Assert.Equal(new[] { "Compitition_Scene" }, Engine.ScenesLoaded);
            }
            bool lost = bar == "health";
            Assert.Equal(lost, m.losse.activeSelf);
            Assert.Equal(!lost, m.win.activeSelf);
            Assert.Equal(!lost, KiteMotor._level);
            Assert.Equal(2, lost ? KiteMotor.startscene : KiteMotor.startscene1);
            Assert.False(Line(lost ? "line Rendere_Boy" : "line Rendere_Girl").enabled);
            Assert.Equal(lost, Find("Girl_Kite").GetComponent<Girl_KiteMove>().enabled);
        }
    }
}
