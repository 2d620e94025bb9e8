/*
 * Tests puzzle levels directly through their components, not through the menus. Each test builds a
 * root with Level(n) and attaches components with Add. It parents the root into the scene with
 * Load, then drives input by setting Input fields, sending pointer events with Down, Up and
 * PointerEnter, invoking buttons with Click, and faking physics contacts with Trigger. Time moves
 * only through Host.Wait, so a timed rule is checked by waiting just short of its threshold and
 * then just past it. Results are read from gameController's isWin and isFail flags, which a test
 * clears by hand before checking another outcome on the same game.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Play's constructor gives every test a new prefs file and a freshly loaded scene. The helpers
/// that return a tuple or a level call Restart first, so one test can replay a level from a clean
/// state.
/// </summary>
public class LevelTests : Play
{
    /// <summary>
    /// One host step, so per-frame code runs once per call; the level13 count of one unit a frame
    /// depends on this.
    /// </summary>
    static void Frame() => Host.Wait(Host.Step);

    [Fact]
    public void Level2CoinReleasedOverTheZoneWins()
    {
        // Level indexes are zero-based: Level(1) names the root Level2, and the test method names
        // use the one-based number.
        GameObject root = Level(1);
        level2 source = Add<level2>(root, "source");
        level2_catchThing thing = Add<level2_catchThing>(root, "thing");
        level2_intoArea zone = Add<level2_intoArea>(root, "zone");
        zone.isT = true;
        Load(root);
        // The thing is pressed, released and dropped with the NoTri tag before the coin is used;
        // isWin is still false at the later check, so this exit alone does not win.
        Down(thing);
        Up(thing);
        Trigger("Exit", zone, thing, "NoTri");
        Down(source);
        // With the coin held, one frame puts its x at the pointer's 40, so the coin follows the
        // pointer one-for-one on x in this host.
        Input.mousePosition = new Vector3(40, 50);
        Frame();
        Assert.Equal(40, source.Coin.transform.position.x);
        Trigger("Exit", zone, source.Coin.transform, "Tri");
        Assert.False(Game.isWin);
        Up(source);
        Trigger("Exit", zone, source.Coin.transform, "Tri");
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level3BananaFramesThenTiltSteersIntoTheZones()
    {
        GameObject root = Level(2);
        level3 level = Add<level3>(root, "level3");
        // Twelve empty sprites are enough for the banana frame sequence; the test checks only that
        // it ends on index count - 1.
        level.banana = Enumerable.Range(0, 12).Select(i => new Sprite()).ToArray();
        level.speed = 2;
        level3_move walker = Add<level3_move>(root, "walker");
        walker.say = new[] { new GameObject("say1"), new GameObject("say2") };
        Add<level3_RollBanan>(root, "roll").gameObject.AddComponent<Renderer>();
        level3_Tri win = Add<level3_Tri>(root, "win"), fail = Add<level3_Tri>(root, "fail");
        win.isT = true;
        Load(root);
        // Tilt is set before any waiting, yet imgWF is still at x 0 after 2 s and has moved right
        // only by 2.1 s, so steering starts only after the banana frames finish.
        Input.acceleration = new Vector3(0.5f, 0);
        Host.Wait(2);
        Assert.Equal(level.banana[level.count - 1], level.imgBanana.sprite);
        Assert.Equal(0, level.imgWF.transform.position.x);
        Host.Wait(0.1f);
        Assert.True(level.imgWF.transform.position.x > 0 && !walker.say[0].activeSelf);
        // The fail zone has isT left false; isFail is cleared afterwards so the win zone's effect
        // can be checked on the same game.
        Trigger("Enter", fail, level.imgWF.transform, "Tri");
        Assert.True(Game.isFail);
        Game.isFail = false;
        Trigger("Enter", win, level.imgWF.transform, "Tri");
        Assert.True(Game.isWin);
    }

    static (level4, level4Tri, level4_Catch) Level4()
    {
        Restart();
        GameObject root = Level(3);
        level4 level = Add<level4>(root, "level4");
        // level.target is already set right after Add, so it only needs an Animator attached here.
        level.target.AddComponent<Animator>();
        level4Tri zone = Add<level4Tri>(root, "zone");
        zone.f = level;
        zone.reachObj = new[] { new GameObject("reach1"), new GameObject("reach2") };
        zone.reachObj[0].SetActive(false);
        zone.reachObj[1].SetActive(false);
        level4_Catch item = Add<level4_Catch>(root, "item");
        Load(root);
        return (level, zone, item);
    }

    [Fact]
    public void Level4RopeOrNoTriFailsTwoTriItemsWin()
    {
        var (level, _, _) = Level4();
        // The rope fails the level between 3.9 s and 4.1 s after the click, not sooner.
        Click(level.btnRope);
        Host.Wait(3.9f);
        Assert.False(Game.isFail);
        Host.Wait(0.2f);
        Assert.True(Game.isFail);
        var (_, zone, item) = Level4();
        // A NoTri exit fails the level within 2.1 s.
        Trigger("Exit", zone, item, "NoTri");
        Host.Wait(2.1f);
        Assert.True(Game.isFail);
        (level, zone, item) = Level4();
        Down(item);
        // This exit comes while the item is still pressed, so reachObj[0] stays off; only the two
        // exits after Up count.
        Trigger("Exit", zone, item, "Tri");
        Up(item);
        Assert.False(zone.reachObj[0].activeSelf);
        Trigger("Exit", zone, item, "Tri");
        // A second catch object, created outside the level root, gives two distinct Tri exits;
        // with both, the level wins within 3.1 s and shows imgChicken.
        Trigger("Exit", zone, Add<level4_Catch>(new GameObject(), "item2"), "Tri");
        Host.Wait(3.1f);
        Assert.True(Game.isWin && level.imgChicken.activeSelf);
    }

    [Fact]
    public void Level12WindPushesLeftReleaseDriftsUpZoneWinsEdgeFails()
    {
        GameObject root = Level(11);
        level12 level = Add<level12>(root, "level12");
        level.imgWind = new[] { Add<Image>(root, "w1"), Add<Image>(root, "w2"), Add<Image>(root, "w3") };
        level12_Catch area = Add<level12_Catch>(root, "area");
        area.level = level;
        level12_Tri zone = Add<level12_Tri>(root, "zone");
        Load(root);
        // Pressing the area for one frame pushes target left (x < 0) and shows the first wind
        // image; releasing for one frame moves it up and hides that image again.
        Down(area);
        Frame();
        Assert.True(level.target.transform.localPosition.x < 0 && level.imgWind[0].gameObject.activeSelf);
        Up(area);
        Frame();
        Assert.True(level.target.transform.localPosition.y > 0 && !level.imgWind[0].gameObject.activeSelf);
        Trigger("Enter", zone, level.target.transform, "Tri");
        Assert.True(Game.isWin);
        // After isWin is cleared, waiting 5.1 s still sets isFail.
        Game.isWin = false;
        Host.Wait(5.1f);
        Assert.True(Game.isFail);
    }

    [Fact]
    public void Level13DragSteersOneUnitAFrameIntoTheZone()
    {
        GameObject root = Level(12);
        level13_Move body = Add<level13_Move>(root, "body");
        body.gameObject.AddComponent<Rigidbody2D>();
        level13_Tri zone = Add<level13_Tri>(root, "zone");
        Load(root);
        // The button goes down at (100,100) with no movement on the first frame, then the pointer
        // jumps to (300,90). Two held frames give (2,-2): a 200-pixel drag right and a 10-pixel
        // drag down each move one unit a frame, so only the sign of the drag counts. The frame
        // after release adds nothing.
        Input.mousePosition = new Vector3(100, 100);
        Input.SetMouseButton(0, true);
        Frame();
        Input.mousePosition = new Vector3(300, 90);
        Frame();
        Frame();
        Input.SetMouseButton(0, false);
        Frame();
        Assert.Equal(new Vector3(2, -2), body.transform.position);
        // The body's mass is 999 after the drag.
        Assert.Equal(999, body.GetComponent<Rigidbody2D>().mass);
        Trigger("Enter", zone, body, "Tri");
        Assert.True(Game.isWin);
    }

    static (level14, level14_Catch, level14_Tri) Level14()
    {
        // The piece and the slot share index 2, and slot.drag holds the piece's own object, so
        // dropping this piece counts as the match.
        Restart();
        GameObject root = Level(13);
        level14 level = Add<level14>(root, "level14");
        level.btnBall.gameObject.AddComponent<Rigidbody2D>();
        level14_Catch piece = Add<level14_Catch>(root, "piece");
        piece.index = 2;
        level14_Tri slot = Add<level14_Tri>(root, "slot");
        slot.level = level;
        slot.index = 2;
        slot.drag = new[] { piece.gameObject, new GameObject("drag2") };
        slot.img = new[] { Add<Image>(root, "img1").gameObject, Add<Image>(root, "img2").gameObject };
        Load(root);
        return (level, piece, slot);
    }

    [Fact]
    public void Level14MatchingPieceThenBallWinsBallAloneFails()
    {
        var (level, _, _) = Level14();
        // Clicking the ball with no piece placed fails within 2 s.
        Click(level.btnBall);
        Host.Wait(2);
        Assert.True(Game.isFail);
        var (ball, piece, slot) = Level14();
        Down(piece);
        Up(piece);
        // A matched Tri exit sets isRight and hides the piece; the ball click then gives positive
        // x velocity and wins within 2 s.
        Trigger("Exit", slot, piece, "Tri");
        Assert.True(ball.isRight && !piece.gameObject.activeSelf);
        Click(ball.btnBall);
        Assert.True(ball.body.velocity.x > 0);
        Host.Wait(2);
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level15DrumMovesTrueDrumWinsOtherFails()
    {
        GameObject root = Level(14);
        level15 level = Add<level15>(root, "level15");
        // Seven points on y = 0 at x 0, 10 … 60, and a single decoy drum button.
        level.pos = Enumerable.Range(0, 7).Select(i => At(i * 10, 0)).ToArray();
        level.btnDrum = new[] { Add<Button>(root, "drum") };
        Load(root);
        Host.Wait(0.2f);
        // After 0.2 s, imgDrum has positive x and y.
        Assert.True(level.imgDrum.transform.position.x > 0 && level.imgDrum.transform.position.y > 0);
        Click(level.btnDrum[0]);
        // The decoy drum fails; btnTrue then wins once isFail is cleared.
        Assert.True(Game.isFail);
        Game.isFail = false;
        Click(level.btnTrue);
        Assert.True(Game.isWin);
    }

    static level16 Level16()
    {
        // Restart runs first, and the 1.2 s wait leaves the level with audHH playing and imgHH
        // shown when the helper returns.
        Restart();
        GameObject root = Level(15);
        level16 level = Add<level16>(root, "level16");
        Load(root);
        Host.Wait(1.2f);
        return level;
    }

    [Fact]
    public void Level16HoldBetweenOneAndOnePointThreeSecondsWins()
    {
        level16 level = Level16();
        Assert.True(level.audHH.isPlaying && level.imgHH.activeSelf);
        // A hold of 1.16 s wins and a hold of 0.5 s fails. Each release is read on the Frame that
        // follows it, which is why Frame comes before the assertion.
        Input.SetMouseButton(0, true);
        Host.Wait(1.16f);
        Input.SetMouseButton(0, false);
        Frame();
        Assert.True(Game.isWin);
        Level16();
        Input.SetMouseButton(0, true);
        Host.Wait(0.5f);
        Input.SetMouseButton(0, false);
        Frame();
        Assert.True(Game.isFail);
    }

    [Fact]
    public void Level17TiltSwapsImagesWalletWins()
    {
        GameObject root = Level(16);
        level17 level = Add<level17>(root, "level17");
        level.imgFly = new[] { Add<Image>(root, "fly") };
        level.imgNoFly = new[] { Add<Image>(root, "noFly") };
        // imgFly starts hidden; one frame with acceleration x = -0.6 shows it and hides imgNoFly.
        level.imgFly[0].gameObject.SetActive(false);
        Load(root);
        Input.acceleration = new Vector3(-0.6f, 0);
        Frame();
        Assert.True(level.imgFly[0].gameObject.activeSelf && !level.imgNoFly[0].gameObject.activeSelf);
        Click(level.btnWallet);
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level18SwipePushesPressedCubeAlongItsAxisOnly()
    {
        GameObject root = Level(17);
        level18 level = Add<level18>(root, "level18");
        level18_Slider[] cubes = { Add<level18_Slider>(root, "across"), Add<level18_Slider>(root, "down") };
        level.cube = cubes.Select(c => c.gameObject).ToArray();
        foreach (level18_Slider cube in cubes)
        {
            cube.level = level;
            cube.gameObject.AddComponent<Rigidbody2D>();
        }
        // Only the first cube is horizontal, and currentCube is cleared so the first press picks
        // the cube.
        cubes[0].isHor = true;
        level.currentCube = null;
        level18_Tri zone = Add<level18_Tri>(root, "zone");
        Load(root);
        // Three swipes from (100,100): the horizontal cube swiped up, the same cube swiped right,
        // and the vertical cube swiped right. The button goes down and up before a single frame,
        // so that frame sees the swipe end at the new point.
        foreach (var (cube, to) in new[] { (cubes[0], new Vector3(100, 300)), (cubes[0], new Vector3(300, 90)), (cubes[1], new Vector3(300, 90)) })
        {
            Input.mousePosition = new Vector3(100, 100);
            Down(cube);
            Input.mousePosition = to;
            Input.SetMouseButton(0, true);
            Input.SetMouseButton(0, false);
            Frame();
        }
        // Only the rightward swipe on the horizontal cube moves anything, and only along x; the
        // other two swipes leave zero velocity.
        Assert.True(cubes[0].GetComponent<Rigidbody2D>().velocity.x > 0 && cubes[0].GetComponent<Rigidbody2D>().velocity.y == 0);
        Assert.Equal(new Vector2(0, 0), cubes[1].GetComponent<Rigidbody2D>().velocity);
        Trigger("Enter", zone, cubes[0], "Tri");
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level19KeyLocksDoorRobberAndDogRunAndLevelWins()
    {
        GameObject root = Level(18);
        level19 level = Add<level19>(root, "level19");
        // The second door image sits at x 5 and starts hidden; the test expects it shown after the
        // key is used.
        level.imgDoor = new[] { new GameObject("door"), At(5, 0).gameObject };
        level.imgDoor[1].SetActive(false);
        level19_Catch key = Add<level19_Catch>(root, "key");
        level19_Tri slot = Add<level19_Tri>(root, "slot");
        slot.level = level;
        Load(root);
        Down(key);
        Up(key);
        // The key is released before its Tri exit; this sets isLocked and hides both the key and
        // the slot.
        Trigger("Exit", slot, key, "Tri");
        Assert.True(level.isLocked && !key.gameObject.activeSelf && !slot.gameObject.activeSelf);
        Host.Wait(3.5f);
        // imgB == null relies on Unity's overloaded equality, which reports a destroyed object as
        // null.
        Assert.True(Game.isWin && level.imgB == null && level.imgDoor[1].activeSelf && level.imgDog.transform.position.x < 0);
    }

    [Fact]
    public void Level20PiecesInOrder14311WinOtherOrderFailsClearEmpties()
    {
        GameObject root = Level(19);
        level20 level = Add<level20>(root, "level20");
        // imgM and list are sized 5, one entry per slot, so Clear can be checked across every
        // entry.
        level.imgM = new GameObject[5];
        level.list = new int[5];
        level20_Tri[] slots = Enumerable.Range(0, 5).Select(i => Add<level20_Tri>(root, "slot" + i)).ToArray();
        level20_Touch[] pieces = Enumerable.Range(1, 4).Select(i => Add<level20_Touch>(root, "piece" + i)).ToArray();
        for (int i = 0; i < 5; i++)
        {
            slots[i].index = i;
            slots[i].level = level;
        }
        for (int i = 0; i < 4; i++)
        {
            pieces[i].index = i + 1;
        }
        Load(root);
        foreach (string order in new[] { "14311", "14312" })
        {
            // Clear runs at the start of each round so the second order starts from empty slots.
            // isFail is reset there, so after "14311" wins, "14312" can still set isFail.
            Click(level.btnClear);
            Game.isFail = false;
            for (int i = 0; i < 5; i++)
            {
                // Each digit picks a piece by its value: '1' - '1' = 0 gives pieces[0] with index
                // 1, so "14311" places pieces with indexes 1, 4, 3, 1, 1 into slots 0 to 4.
                level20_Touch piece = pieces[order[i] - '1'];
                Down(piece);
                Up(piece);
                Trigger("Exit", slots[i], piece, "Tri");
            }
            Frame();
        }
        Assert.True(Game.isWin && Game.isFail);
        // After both rounds, Clear sets count to 0, destroys every imgM entry (== null) and zeros
        // list.
        Click(level.btnClear);
        Assert.True(level.count == 0 && level.imgM.All(m => m == null) && level.list.All(n => n == 0));
    }

    static level21 Level21()
    {
        Restart();
        GameObject root = Level(20);
        level21 level = Add<level21>(root, "level21");
        foreach (Button answer in new[] { level.btnA, level.btnB, level.btnC })
        {
            answer.gameObject.AddComponent<Text>();
        }
        level.imgTrue = new[] { Add<Image>(root, "true1"), Add<Image>(root, "true2"), Add<Image>(root, "true3") };
        level.imgWrong = new[] { Add<Image>(root, "wrong1"), Add<Image>(root, "wrong2"), Add<Image>(root, "wrong3") };
        Load(root);
        Click(level.btnStart);
        return level;
    }

    [Fact]
    public void Level21QuizAnsweredBACWinsWrongAnswerFails()
    {
        level21 level = Level21();
        Click(level.btnB);
        // After answer B, the second question (text starting "2.") shows within 1.6 s; after A,
        // btnC shows the third question's option.
        Host.Wait(1.6f);
        Assert.StartsWith("2.", level.txtQue.text);
        Click(level.btnA);
        Host.Wait(1.6f);
        Assert.Equal("C.麝香", level.btnC.GetComponent<Text>().text);
        Click(level.btnC);
        Assert.True(Game.isWin);
        level = Level21();
        // A wrong first answer fails at once and shows the first wrong mark.
        Click(level.btnA);
        Assert.True(Game.isFail && level.imgWrong[0].gameObject.activeSelf);
    }

    [Fact]
    public void Level22AnswerFailsReleaseOverCatWins()
    {
        GameObject root = Level(21);
        level22 level = Add<level22>(root, "level22");
        level.btnA = new[] { Add<Button>(root, "a"), Add<Button>(root, "b"), Add<Button>(root, "c") };
        level.imgWrong = new[] { new GameObject("w1"), new GameObject("w2"), new GameObject("w3") };
        level22_Touch touch = Add<level22_Touch>(root, "touch");
        level22_tri cat = Add<level22_tri>(root, "cat");
        touch.level = cat.level = level;
        Load(root);
        // The third answer button is invoked without Click's wait, yet isFail and imgWrong[2] are
        // already set, so the effect is immediate.
        level.btnA[2].onClick.Invoke();
        Assert.True(Game.isFail && level.imgWrong[2].activeSelf);
        Game.isFail = false;
        // Entering the cat and then releasing the touch enables imgTure and hides imgCat; the win
        // follows within 0.52 s.
        PointerEnter(cat);
        Up(touch);
        Assert.True(level.imgTure.enabled && !level.imgCat.gameObject.activeSelf);
        Host.Wait(0.52f);
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level23LightOnPlayerFailsFreeLaneSurvivesToWin()
    {
        GameObject root = Level(22);
        level23 level = Add<level23>(root, "level23");
        // Three lanes at x 0, 1 and 2, each with an up point (y = 10) and a down point (y = 0).
        level.posUp = new[] { At(0, 10), At(1, 10), At(2, 10) };
        level.posDown = new[] { At(0, 0), At(1, 0), At(2, 0) };
        level23_light light = Add<level23_light>(root, "light");
        Load(root);
        Host.Wait(1.1f);
        // After 1.1 s the level has six children, two more than the four this check subtracts.
        Assert.Equal(2, level.transform.childCount - 4);
        // Buttons A then C leave the player at x 0; B then C move it to x 2.
        Click(level.btnTaiA);
        Click(level.btnTaiC);
        Assert.Equal(0, level.player.transform.position.x);
        Click(level.btnTaiB);
        Click(level.btnTaiC);
        Assert.Equal(2, level.player.transform.position.x);
        Trigger("Enter", light, level.player.transform, "NoTri");
        // light == null again uses Unity's destroyed-object equality: the light removes itself on
        // contact.
        Assert.True(Game.isFail && light == null);
        Game.isFail = false;
        // Counted from load, 1.1 s, four Click steps and 24.8 s is not yet a win; 0.4 s more is.
        Host.Wait(24.8f);
        Assert.False(Game.isWin);
        Host.Wait(0.4f);
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level24ItemOnNoTriStartsWalkDoorOpensAndWins()
    {
        GameObject root = Level(23);
        level24 level = Add<level24>(root, "level24");
        // The player starts at x 30; the door's Tri contact only opens the door image, and the
        // item's NoTri contact is what starts the walk.
        level.player.transform.position = new Vector3(30, 0);
        level24_Catch item = Add<level24_Catch>(root, "item");
        item.level = level;
        item.imga = new[] { new GameObject("a1"), new GameObject("a2") };
        item.imgb = new[] { new GameObject("b1"), new GameObject("b2") };
        level24_Tri door = Add<level24_Tri>(root, "door");
        Load(root);
        Trigger("Enter", door, level.player.transform, "Tri");
        Assert.True(door.imgOpenDoor.activeSelf);
        Trigger("Enter", item, level.player.transform, "NoTri");
        Assert.True(level.isOver && item.imgb[1].activeSelf && !item.imga[0].activeSelf);
        // Within 4 s the level's own door shows, the player is hidden, and the level wins.
        Host.Wait(4);
        Assert.True(Game.isWin && level.imgOpenDoor.activeSelf && !level.player.activeSelf);
    }

    [Fact]
    public void Level25WalkWinsWithTriOnGoodZoneFailsHaveTheirTexts()
    {
        GameObject root = Level(24);
        level25 level = Add<level25>(root, "level25");
        level.imgOpen = new[] { At(10, 0).gameObject, At(20, 0).gameObject };
        level.imgClose = new[] { At(10, 10).gameObject, new GameObject("close2"), At(20, 10).gameObject };
        // imgP starts at (0,10); it is destroyed by the end of the win.
        level.imgP.transform.position = new Vector3(0, 10);
        level25_Catch item = Add<level25_Catch>(root, "item");
        level25_Tri good = Add<level25_Tri>(root, "good"), bad = Add<level25_Tri>(root, "bad");
        good.level = bad.level = level;
        good.isGood = true;
        Load(root);
        // Two separate failures, a NoTri item exit and a Player-tagged exit from the good zone,
        // each write their own opening text into txtFailed.
        Trigger("Exit", good, item, "NoTri");
        Assert.True(Game.isFail && Gm.txtFailed.text.StartsWith("你被侍卫"));
        Game.isFail = false;
        Trigger("Exit", good, root.transform, "Player");
        Assert.True(Game.isFail && Gm.txtFailed.text.StartsWith("你不好好上班"));
        Game.isFail = false;
        Down(item);
        Up(item);
        // The NoTri exit from the bad zone does not fail; the Tri exit from the good zone then
        // sets both isOne and level.isWin, but Game.isWin comes only after the 1 s wait.
        Trigger("Exit", bad, item, "NoTri");
        Trigger("Exit", good, item, "Tri");
        Assert.True(level.isOne && level.isWin);
        Host.Wait(1);
        Assert.True(Game.isWin && level.imgY == null && level.imgP == null);
    }

    [Fact]
    public void Level26PlayWithBirdInZoneWinsOutsideFails()
    {
        GameObject root = Level(25);
        level26 level = Add<level26>(root, "level26");
        level26_Tri zone = Add<level26_Tri>(root, "zone");
        zone.level = level;
        Load(root);
        // Entering and then leaving the zone counts as outside: play fails and moves the bird
        // right. Play after a fresh enter wins.
        Trigger("Enter", zone, level.imgBird.transform, "Tri");
        Trigger("Exit", zone, level.imgBird.transform, "Tri");
        Click(level.btnPlay);
        Assert.True(Game.isFail && level.imgBird.transform.position.x > 0);
        Game.isFail = false;
        Trigger("Enter", zone, level.imgBird.transform, "Tri");
        Click(level.btnPlay);
        Assert.True(Game.isWin);
    }

    [Fact]
    public void Level27GoodWinsBadFailsFirstPressOnly()
    {
        level27 level = Add<level27>(Level(26), "level27");
        // Here the level's own object, not the root returned by Level, is parented into the scene.
        Load(level.gameObject);
        Click(level.btnGood);
        // Bad is pressed after Good, yet isFail stays false, so only the first press decides the
        // result.
        Click(level.btnBad);
        Assert.True(Game.isWin);
        Assert.False(Game.isFail);
        Assert.True(Gm.winObj.activeSelf);
        Assert.StartsWith("理发师", Gm.txtWin.text);
    }

    [Fact]
    public void Level28FireFollowsPointerLightsFuseAndFiveFramesWin()
    {
        GameObject root = Level(27);
        level28 level = Add<level28>(root, "level28");
        // Five empty sprites at speed 0.1 allow about 0.5 s of frames, inside the 0.7 s wait that
        // ends on sprite[4].
        level.sprite = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
        level.speed = 0.1f;
        level28_Catch fire = Add<level28_Catch>(root, "fire");
        level28_Tri fuse = Add<level28_Tri>(root, "fuse");
        fire.level = fuse.level = level;
        fuse.catchScr = fire;
        Load(root);
        // After the fire is pressed, one frame puts imgFire at the pointer's y of 40.
        Down(fire);
        Input.mousePosition = new Vector3(30, 40);
        Frame();
        Assert.True(fire.imgFire.activeSelf && fire.imgFire.transform.position.y == 40);
        // Touching the fuse with the fire sets isFire and hides the fire that followed the
        // pointer.
        Trigger("Enter", fuse, fire.imgFire.transform, "Tri");
        Assert.True(level.isFire && !fire.imgFire.activeSelf);
        Host.Wait(0.7f);
        Assert.True(Game.isWin && level.imgFire.sprite == level.sprite[4]);
    }
}
