/*
 * Tests that drive the shopping, checkout, scanner, make-up, castle and call-out scene scripts by
 * sending them Unity messages and stepping time with Engine.Frame and Engine.Run. Each test first
 * builds the objects a scene uses, under the names the test later finds, then adds the scene
 * script and checks positions, enabled flags and the scene number handed to the loading screen.
 * The shared helpers copy player input: Touch reports a trigger contact to both objects, Drop
 * plays a full drag onto a trigger, and AssertNext checks that a message ends on LoadingScene with
 * a given number. The builders (ShoppingScene, Checkout, ScannerScene, MakeUpStage) must run
 * before any frame is stepped.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Shopping bag, checkout, scanner and invoice, make-up stage, castle ending, call-outs.</summary>
public class CosmeticShopTests : HostTest
{
    /// <summary>
    /// Sets and Colours combine into twelve item names such as "eyeshade-green", and Groups[s] is
    /// the group animator that belongs to Sets[s], so a single index s picks both the items and
    /// their group.
    /// </summary>
    static readonly string[] Colours = { "pink", "red", "green", "blue" };
    static readonly string[] Sets = { "nailpolish", "eyeshade", "blusher" };
    static readonly string[] Groups = { "nailpolishes", "eyeshades", "blushers" };

    /// <summary>The 18 click sounds and the hit effect that the shared helpers play.</summary>
    static void Effects()
    {
        Sounds(ClickSounds);
        Particles("Hit_03");
    }

    /// <summary>Objects with a sprite and an animator that is off.</summary>
    static void Animators(params string[] names)
    {
        // The animator starts off, so a test can later see that the scene script switched it on.
        foreach (var n in names) Make(n, typeof(Animator), typeof(SpriteRenderer)).GetComponent<Animator>().enabled = false;
    }

    static GameObject Find(string name) { return GameObject.Find(name); }
    static Animator Anim(string name) { return Find(name).GetComponent<Animator>(); }
    static SpriteRenderer Shown(string name) { return Find(name).GetComponent<SpriteRenderer>(); }
    /// <summary>
    /// The sprites are named name1 to name3, and tests compare them by reference, so pick 2 expects
    /// element [1]: lipstick_image_click 2 should show lips_Sprites[1].
    /// </summary>
    static Sprite[] NewSprites(string name) { return Enumerable.Range(1, 3).Select(i => new Sprite { name = name + i }).ToArray(); }

    /// <summary>
    /// Both axes are compared to two decimal places, so an expected 2.98 accepts 2.984 but not
    /// 2.99.
    /// </summary>
    static void At(GameObject go, float x, float y)
    {
        Assert.Equal(x, go.transform.localPosition.x, 2);
        Assert.Equal(y, go.transform.localPosition.y, 2);
    }

    /// <summary>
    /// An object with no BoxCollider counts as off, so Touch ignores it just as it ignores a
    /// disabled box.
    /// </summary>
    static bool On(GameObject go)
    {
        var box = go.GetComponent<BoxCollider>();
        return box != null && box.enabled;
    }

    /// <summary>Two colliders meet: as Unity's physics, only when both are on, and both objects hear of it.</summary>
    static void Touch(GameObject a, GameObject b)
    {
        if (!On(a) || !On(b)) return;
        // Each side gets the other side's BoxCollider as the argument, matching
        // OnTriggerEnter(Collider).
        a.SendMessage("OnTriggerEnter", b.GetComponent<BoxCollider>());
        b.SendMessage("OnTriggerEnter", a.GetComponent<BoxCollider>());
    }

    /// <summary>The player picks the item up, carries it onto the trigger and lets go.</summary>
    static void Drop(GameObject item, GameObject trigger, GameObject part = null)
    {
        // The order is press, drag, contact while held, then release; part lets a child collider
        // such as the scanner's "head" make the contact in place of the dragged item.
        item.SendMessage("OnMouseDown");
        item.SendMessage("OnMouseDrag");
        Touch(trigger, part ?? item);
        item.SendMessage("OnMouseUp");
    }

    static void AssertNext(MonoBehaviour scene, string message, int number)
    {
        // The number is reset to 0 first, so a value left by an earlier step can't satisfy the
        // check.
        LoadingScene.SceneNumber = 0;
        scene.SendMessage(message);
        // One frame lets the scene load that the message started actually happen before the
        // assertions.
        Engine.Frame();
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Engine.ActiveScene);
    }

    static GameObject Item(string name, string tag)
    {
        var item = Make(name, typeof(SpriteRenderer), typeof(BoxCollider));
        item.tag = tag;
        // Items start at (-3, 2), away from the bag at (1.5, -1), so a test can see a dropped item
        // travel to the bag's x of 1.5.
        item.transform.position = new Vector3(-3, 2, 0);
        return item;
    }

    static ShoppingSceneScript ShoppingScene()
    {
        Effects();
        MainCamera();
        Sprites("indicator", "mask", "button");
        Animators("star1-fill", "star2-fill", "star3-fill", "star4-fill", "shopping-girl", "hand2");
        Animators(Groups);
        // Only the five lipsticks are draggable at the start; the twelve set items get Drag_Game3
        // only when their set comes up, which the first test checks.
        for (int i = 0; i < 5; i++) Item("lipstick" + i, "lipstick").AddComponent<Drag_Game3>();
        foreach (var s in Sets) foreach (var c in Colours) Item(s + "-" + c, s);
        // The bag carries the ShoppingSceneScript, so it is both the drop trigger and the object
        // that receives scene messages.
        var bag = Make("shoppingbag", typeof(BoxCollider));
        bag.transform.position = new Vector3(1.5f, -1, 0);
        return Add<ShoppingSceneScript>(bag);
    }

    [Fact]
    public void Shopping_bag_takes_each_set_in_turn_and_the_fourth_blusher_brings_the_button()
    {
        var bag = ShoppingScene().gameObject;
        // The first frame lets the scene start, after which the ad banner should sit at the top
        // centre.
        Engine.Frame();
        Assert.Equal(BannerPosition.TOP_CENTER, Advertisement.Banner.position);
        Assert.Null(Find("nailpolish-pink").GetComponent<Drag_Game3>());
        var lipsticks = Enumerable.Range(0, 5).Select(i => Find("lipstick" + i)).ToArray();
        // All five lipsticks are dropped. One second later the first has reached the bag's x, and
        // after another 1.1 s every lipstick is hidden.
        foreach (var l in lipsticks) Drop(l, bag);
        Engine.Run(1f);
        Assert.Equal(1.5f, lipsticks[0].transform.position.x, 2);
        Engine.Run(1.1f);
        Assert.All(lipsticks, l => Assert.False(l.activeSelf));
        // For each set in turn, its star and its group animator must already be on and its four
        // items draggable; dropping all four hides them within 2.1 s and opens the next set.
        for (int s = 0; s < 3; s++)
        {
            Assert.True(Anim("star" + (s + 1) + "-fill").enabled);
            Assert.True(Anim(Groups[s]).enabled);
            var items = Colours.Select(c => Find(Sets[s] + "-" + c)).ToArray();
            Assert.All(items, i => Assert.NotNull(i.GetComponent<Drag_Game3>()));
            foreach (var i in items) Drop(i, bag);
            Engine.Run(2.1f);
            Assert.All(items, i => Assert.False(i.activeSelf));
        }
        // The fourth star fills after the blushers, and four seconds later the mask and the button
        // have slid to x 2.6 and x 3.
        Assert.True(Anim("star4-fill").enabled);
        Engine.Run(4f);
        At(Find("mask"), 2.6f, 0);
        At(Find("button"), 3f, 0);
    }

    [Fact]
    public void Shopping_girl_walks_and_stops_where_she_is_the_bag_counts_each_item_once_and_nothing_else_and_next_opens_the_checkout()
    {
        var scene = ShoppingScene();
        var girl = Find("shopping-girl");
        // The girl moves one unit per second: one second of moving left takes her from 0 to -1,
        // and 1.5 s of moving right takes her on to 0.5. Stopping leaves her where she is and
        // turns off her animators.
        scene.SendMessage("StartMovingLeft");
        Engine.Run(1f);
        Assert.True(Anim("shopping-girl").enabled && Anim("hand2").enabled);
        At(girl, -1f, 0);
        scene.SendMessage("StopMovingLeft");
        Engine.Run(1f);
        Assert.False(Anim("shopping-girl").enabled || Anim("hand2").enabled);
        At(girl, -1f, 0);
        scene.StartMovingRight();
        Engine.Run(1.5f);
        scene.SendMessage("StopMovingRight");
        Engine.Run(1f);
        At(girl, 0.5f, 0);
        Assert.False(Anim("hand2").enabled);

        // A hand touching the bag is not a shopping item, so it is still active after 2.1 s.
        var hand = Make("hand", typeof(BoxCollider));
        Touch(scene.gameObject, hand);
        Engine.Run(2.1f);
        Assert.True(hand.activeSelf);
        var lipsticks = Enumerable.Range(0, 5).Select(i => Find("lipstick" + i)).ToArray();
        // Three lipsticks are each dropped and then touched a second time, which makes six
        // contacts. Because each item counts only once, the first star, which takes all five
        // lipsticks, must stay unfilled.
        foreach (var l in lipsticks.Take(3)) { Drop(l, scene.gameObject); Touch(scene.gameObject, l); }
        Engine.Run(2.1f);
        Assert.False(Anim("star1-fill").enabled);
        // Next from the shopping scene sends the loading screen to scene 16.
        AssertNext(scene, "Next", 16);
    }

    static InvoiceSceneScript Checkout()
    {
        Effects();
        MainCamera();
        Sprites("indicator", "mask", "scanner", "basket");
        Make("basket-glow", typeof(Animator), typeof(SpriteRenderer));
        // The counter object is named "colider" and holds the InvoiceSceneScript; the bag's button
        // sends ShoppingBagClick to it and starts disabled.
        var counter = Make("colider", typeof(BoxCollider));
        var bag = Make("shoppingbag", typeof(SpriteRenderer), typeof(Drag_Game3));
        Button(bag, counter, "ShoppingBagClick").enabled = false;
        return Add<InvoiceSceneScript>(counter);
    }

    [Fact]
    public void Checkout_takes_the_bag_at_the_counter_and_its_click_tips_it_away_and_brings_the_scanner()
    {
        var counter = Checkout().gameObject;
        var bag = Find("shoppingbag");
        var button = bag.GetComponent<tk2dButton>();
        Engine.Run(1f);
        // The basket comes in to x -4 during the first second, before the bag is dropped.
        At(Find("basket"), -4f, 0);

        // Dropping the bag on the counter removes its drag script and turns off the basket glow
        // straight away. One second later the bag sits at (2, -0.2) with its button on, and 0.3 s
        // after that it is scaled above 1.05.
        Drop(bag, counter);
        Assert.Null(bag.GetComponent<Drag_Game3>());
        Assert.False(Anim("basket-glow").enabled || Shown("basket-glow").enabled);
        Engine.Run(1f);
        At(bag, 2f, -0.2f);
        Assert.True(button.enabled);
        Engine.Run(0.3f);
        Assert.True(bag.transform.localScale.x > 1.05f);

        // The click tips the bag to 100 degrees within 0.5 s. Two seconds later the mask is gone,
        // and after one more second the scanner is at x 1 and the bag has left for x 13.
        button.Click();
        Engine.Run(0.5f);
        Assert.Equal(100f, bag.transform.localEulerAngles.z, 1);
        Engine.Run(2f);
        Assert.Null(Find("mask"));
        Engine.Run(1f);
        At(Find("scanner"), 1f, 0);
        At(bag, 13f, -0.2f);
    }

    static InvoiceSceneScript1 ScannerScene()
    {
        Effects();
        MainCamera();
        Sprites("indicator", "invoice", "button", "next", "scanner-light");
        Shown("scanner-light").enabled = false;
        var scanner = Make("scanner", typeof(SpriteRenderer), typeof(Drag_Game3));
        // The scanner's child "head" carries the collider that makes contact with the item.
        Make("head", scanner, typeof(BoxCollider));
        var item = Make("item", typeof(BoxCollider));
        // The invoice button sends InvoiceButtonClick to the item, which holds the
        // InvoiceSceneScript1.
        Button(Make("invoice-button"), item, "InvoiceButtonClick");
        var script = Add<InvoiceSceneScript1>(item);
        script.txt = Make("txt", typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        return script;
    }

    [Fact]
    public void Scanner_on_the_item_counts_0_to_13_then_the_invoice_comes_and_next_opens_the_stage_map()
    {
        var scene = ScannerScene();
        var scanner = Find("scanner");
        // The first frame lets the scene start, after which the banner should sit at the bottom
        // left.
        Engine.Frame();
        Assert.Equal(BannerPosition.BOTTOM_LEFT, Advertisement.Banner.position);
        // The head makes contact in place of the scanner, which turns the light on and removes the
        // scanner's drag script.
        Drop(scanner, scene.gameObject, Find("head"));
        Assert.True(Shown("scanner-light").enabled);
        Assert.Null(scanner.GetComponent<Drag_Game3>());

        var shown = new List<string>();
        // Over 340 frames each change of the text is recorded once. The first entry is the text
        // before counting starts, which is why the assertion below skips it.
        for (int f = 0; f < 340; f++)
        {
            Engine.Frame();
            if (scene.txt.text != shown.LastOrDefault()) shown.Add(scene.txt.text);
            // At the count of 5 the light is still on and the scanner is tilted to 310 degrees.
            if (scene.txt.text == "5")
            {
                Assert.True(Shown("scanner-light").enabled);
                Assert.Equal(310f, scanner.transform.localEulerAngles.z, 1);
            }
        }
        // The count must show each of 0 to 13 exactly once and in order. Afterwards the light is
        // off, the tilt is back to 0 and the scanner is parked at (2.98, -0.73).
        Assert.Equal(Enumerable.Range(0, 14).Select(i => i.ToString()), shown.Skip(1));
        Assert.False(Shown("scanner-light").enabled);
        Assert.Equal(0f, scanner.transform.localEulerAngles.z, 1);
        At(scanner, 2.98f, -0.73f);
        var invoiceButton = Find("invoice-button");
        At(invoiceButton, 0, 0.5f);

        // The click hides the invoice button at once. The invoice reaches y -0.53 within 3 s, the
        // button reaches x 3 a second later, and Next goes to scene 101.
        invoiceButton.GetComponent<tk2dButton>().Click();
        Assert.False(invoiceButton.activeSelf);
        Engine.Run(3f);
        At(Find("invoice"), 0, -0.53f);
        Engine.Run(1f);
        At(Find("button"), 3f, 0);
        AssertNext(scene, "Next", 101);
    }

    [Fact]
    public void Counter_and_scanner_triggers_ignore_anything_but_the_bag_and_the_scanner_head()
    {
        var counter = Checkout().gameObject;
        var box = Make("box", typeof(BoxCollider));
        // A box that is neither the bag nor the scanner head changes nothing: the glow keeps
        // running, the counter keeps its collider and the bag's button stays off.
        Touch(counter, box);
        Engine.Run(1.5f);
        Assert.True(Anim("basket-glow").enabled && On(counter));
        Assert.False(Find("shoppingbag").GetComponent<tk2dButton>().enabled);

        Engine.Reset();
        var scene = ScannerScene();
        // In the scanner scene the stray box leaves the light off, the trigger on, the scanner
        // draggable and the count text unchanged.
        Touch(scene.gameObject, Make("box", typeof(BoxCollider)));
        Engine.Run(5f);
        Assert.False(Shown("scanner-light").enabled);
        Assert.True(On(scene.gameObject));
        Assert.NotNull(Find("scanner").GetComponent<Drag_Game3>());
        Assert.Equal("", scene.txt.text);
    }

    static MakeUpScript MakeUpStage()
    {
        Effects();
        Sprites("dress", "princess", "shopping-girl", "girl", "lipstick1", "eyeshade", "lips", "pink", "next", "button");
        Shown("princess").enabled = false;
        Make("lipstick", typeof(BoxCollider), typeof(maskScript));
        Make("brush", typeof(BoxCollider), typeof(mask1Script));
        // The scene gets 126 "msk" and 149 "msk1" masks, each with its SpriteMask and box off, so
        // the checks can see EnableMask and EnableMask1 switch them on.
        foreach (var mask in new[] { "msk", "msk1" })
            for (int i = 0; i < (mask == "msk" ? 126 : 149); i++)
            {
                var m = Make(mask + "-" + i, typeof(SpriteMask), typeof(BoxCollider));
                m.tag = mask;
                m.GetComponent<SpriteMask>().enabled = m.GetComponent<BoxCollider>().enabled = false;
            }
        var stage = Add<MakeUpScript>(Make("MakeUp"));
        stage.rightpanel = Make("rightpanel");
        stage.lipstickspanel = Make("lipstickspanel");
        stage.crownspanel = Make("crownspanel");
        stage.eyeshadespanel = Make("eyeshadespanel");
        // Every panel starts inactive, so the Panels checks show which ones the clicks opened.
        foreach (var p in new[] { stage.rightpanel, stage.lipstickspanel, stage.crownspanel, stage.eyeshadespanel }) p.SetActive(false);
        stage.crown = Make("crown", typeof(SpriteRenderer));
        stage.crown.GetComponent<SpriteRenderer>().enabled = false;
        stage.crown_Sprites = NewSprites("crown");
        stage.lips_Sprites = NewSprites("lips");
        stage.colors = NewSprites("colour");
        stage.eyeshade_Sprites = NewSprites("eyeshade");
        return stage;
    }

    static void Panels(MakeUpScript stage, GameObject open)
    {
        // The right panel must be open together with exactly the one given panel of the three.
        Assert.True(stage.rightpanel.activeSelf);
        foreach (var p in new[] { stage.lipstickspanel, stage.crownspanel, stage.eyeshadespanel }) Assert.Equal(p == open, p.activeSelf);
    }

    /// <summary>The tool rubs twice over every mask of the tag but the last, and is still there; then the last.</summary>
    static GameObject[] RubAllButOne(GameObject tool, string tag)
    {
        var masks = GameObject.FindGameObjectsWithTag(tag);
        Assert.All(masks, m => Assert.True(m.GetComponent<SpriteMask>().enabled));
        // Each mask but the last is touched twice, which works only because EnableMask turned the
        // mask boxes on. After a second the tool must still be at x 2, so a double contact must
        // not count twice and the tool must not leave early.
        foreach (var m in masks.Take(masks.Length - 1)) { Touch(tool, m); Touch(tool, m); }
        Engine.Run(1f);
        Assert.Equal(2f, tool.transform.position.x, 2);
        Touch(tool, masks.Last());
        return masks;
    }

    [Fact]
    public void Make_up_stage_panels_pick_lipstick_eye_shade_and_crown_and_the_tools_leave_when_the_masks_are_cleared()
    {
        var stage = MakeUpStage();
        Engine.Frame();
        Assert.Equal(BannerPosition.BOTTOM_LEFT, Advertisement.Banner.position);
        // The dress click swaps the shopping girl for the princess within a second and scales the
        // girl to 0.35.
        stage.SendMessage("DressClick");
        Engine.Run(1f);
        Assert.True(Shown("princess").enabled);
        Assert.False(Shown("shopping-girl").enabled);
        Assert.Equal(0.35f, Find("girl").transform.localScale.x, 3);

        stage.SendMessage("LipstickClick");
        Panels(stage, stage.lipstickspanel);
        // Picks are 1-based, so pick 2 shows lips_Sprites[1] and colors[1] and moves the girl to y
        // -7.
        stage.SendMessage("lipstick_image_click", 2);
        Engine.Run(1f);
        Assert.Same(stage.lips_Sprites[1], Shown("lips").sprite);
        Assert.Same(stage.colors[1], Shown("pink").sprite);
        At(Find("girl"), 0, -7f);
        stage.SendMessage("EnableMask");
        // Once the last mask is rubbed, the lipstick moves off to x 7.06 within a second and every
        // "msk" mask is switched off.
        var masks = RubAllButOne(Find("lipstick"), "msk");
        Engine.Run(1f);
        Assert.Equal(7.06f, Find("lipstick").transform.position.x, 2);
        Assert.All(masks, m => Assert.False(m.GetComponent<SpriteMask>().enabled));

        stage.SendMessage("EyeshadeClick");
        Panels(stage, stage.eyeshadespanel);
        // Eye-shade pick 3 shows eyeshade_Sprites[2]. Clearing the "msk1" masks sends the brush to
        // x 7.
        stage.SendMessage("eyeshade_image_click", 3);
        Engine.Run(1f);
        Assert.Same(stage.eyeshade_Sprites[2], Shown("eyeshade").sprite);
        stage.SendMessage("EnableMask1");
        RubAllButOne(Find("brush"), "msk1");
        Engine.Run(1f);
        Assert.Equal(7f, Find("brush").transform.position.x, 2);

        stage.SendMessage("CrownClick");
        Panels(stage, stage.crownspanel);
        // The crown appears as soon as it is picked, with no frame in between. The button reaches
        // x 0 after 3 s, x 2 a second later, and Next goes to scene 101.
        stage.SendMessage("crowns_image_click", 1);
        Assert.True(stage.crown.GetComponent<SpriteRenderer>().enabled);
        Assert.Same(stage.crown_Sprites[0], stage.crown.GetComponent<SpriteRenderer>().sprite);
        Engine.Run(3f);
        At(Find("button"), 0, 0);
        Engine.Run(1f);
        At(Find("button"), 2f, 0);
        AssertNext(stage, "Next", 101);
    }

    [Fact]
    public void Masks_turned_on_again_are_counted_afresh_for_the_next_lipstick()
    {
        var stage = MakeUpStage();
        var lipstick = Find("lipstick");
        // On the second pass the tool must again stay at x 2 until the last mask, so a count
        // carried over from the first pass would fail inside RubAllButOne.
        for (int pick = 1; pick <= 2; pick++)
        {
            stage.SendMessage("lipstick_image_click", pick);
            Engine.Run(1f);
            stage.SendMessage("EnableMask");
            RubAllButOne(lipstick, "msk");
            Engine.Run(1f);
            Assert.Equal(7.06f, lipstick.transform.position.x, 2);
        }
    }

    [Fact]
    public void Castle_play_opens_the_door_the_crown_brings_the_home_button_and_home_goes_to_the_main_menu()
    {
        Effects();
        var host = Make("LastScene");
        Make("play-button-glow", typeof(Animator), typeof(SpriteRenderer)).GetComponent<Animator>().enabled = false;
        Animators("princess", "crown-button-glow");
        foreach (var n in new[] { "door", "crown", "home" }) Make(n);
        var play = Button(Make("play"), host, "PlayButtonClick");
        var crown = Button(Make("crown1"), host, "CrownButtonClick");
        crown.enabled = false;
        var scene = Add<LastSceneScript>(host);
        Engine.Frame();
        Assert.True(Anim("play-button-glow").enabled);
        Assert.Equal(BannerPosition.TOP_CENTER, Advertisement.Banner.position);

        // The play click turns off the play button and its glow at once. Within 0.5 s the door has
        // swung to 90 degrees and the princess animates, while the crown button stays off for
        // another second.
        play.Click();
        Assert.False(play.enabled || Anim("play-button-glow").enabled || Shown("play-button-glow").enabled);
        Engine.Run(0.5f);
        Assert.Equal(90f, Find("door").transform.localEulerAngles.y, 1);
        Assert.True(Anim("princess").enabled);
        Assert.False(crown.enabled);
        Engine.Run(1f);
        Assert.True(crown.enabled && Anim("crown-button-glow").enabled);

        // The crown click turns its glow off at once and the button off within a second. The crown
        // then settles at (-0.255, 1.027), the home button reaches y -1.68, and Home goes to scene
        // 100.
        crown.Click();
        Assert.False(Anim("crown-button-glow").enabled || Shown("crown-button-glow").enabled);
        Engine.Run(1f);
        Assert.False(crown.enabled);
        Engine.Run(2f);
        At(Find("crown"), -0.255f, 1.027f);
        Engine.Run(1.5f);
        At(Find("home"), 0, -1.68f);
        AssertNext(scene, "Home", 100);
    }

    [Fact]
    public void Call_out_banner_slides_to_local_y_1_and_then_on_to_4_5()
    {
        var banner = Make("Callouts", Make("canvas"));
        // The parent sits at y 10 so that world y and local y differ, and the checks read local y:
        // 0.5 at 1.35 s, 1 at 2.6 s and 4.5 at 5.2 s.
        banner.transform.parent.position = new Vector3(0, 10, 0);
        Add<Callouts>(banner);
        Engine.Run(1.35f);
        Assert.Equal(0.5f, banner.transform.localPosition.y, 2);
        Engine.Run(1.25f);
        Assert.Equal(1f, banner.transform.localPosition.y, 1);
        Engine.Run(2.6f);
        Assert.Equal(4.5f, banner.transform.localPosition.y, 2);
    }
}
