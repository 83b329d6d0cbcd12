/*
 * Checks single pieces of the shooting scenes: the ball's kick and reset, the goal, line and miss
 * triggers, the score targets and their flash, the keeper's movement and label, the wall, the menu
 * background and the tutorial. Each test opens its scene and resets the statics the piece reads.
 * It builds only the objects that piece needs with Scene.Add and Scene.On, and gives a first frame
 * before triggering or running time. Ball leaves its object inactive so the caller chooses when it
 * starts, and Flash returns the Text whose content the flash shows.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShootingTests
{
    static T Ball<T>() where T : Shoot
    {
        T ball = Scene.Add<T>("ball");
        ball.gameObject.AddComponent<Rigidbody>();
        return ball;
    }

    static Text Flash()
    {
        ScoreFlash flash = Scene.Add<ScoreFlash>("flash");
        Text text = flash.gameObject.AddComponent<Text>();
        Scene.On(flash);
        return text;
    }

    [Fact]
    public void SwipeKicksTheBallAndAfterItsFlightANewTurnPutsItBack()
    {
        Scene.Open("1.Shoot arcade");
        // Ten chances, so the single swipe can be seen to use one.
        Shoot.playerchances = 10;
        Shoot ball = Scene.On(Ball<Shoot>());
        int turns = 0;
        System.Action turn = () => turns++;
        // The new-turn event is static, so the handler is removed after the run and does not
        // outlive the test.
        Shoot.EventDidPrepareNewTurn += turn;
        Host.Frame();
        Scene.Swipe(100, 100, 100, 300);
        // After the swipe the ball has moved forward and upward.
        Assert.True(ball.transform.position.z > 0 && ball.transform.position.y > 0);
        // The flags are set so the test can show that the new turn clears them.
        Shoot.isgoal = Shoot.isscored = MyShootCalculator.counted = true;
        Host.Run(3.1f);
        Shoot.EventDidPrepareNewTurn -= turn;
        Assert.Equal(Vector3.zero, ball.transform.position);
        Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);
        Assert.False(Shoot.isgoal || Shoot.isscored || MyShootCalculator.counted);
        // Two new turns are counted over the first frame and the flight, and the shot takes one
        // chance, 10 to 9.
        Assert.Equal(2, turns);
        Assert.Equal(9, Shoot.playerchances);
    }

    [Fact]
    public void OneGoalAndOneShotATurnAndTheThirdGoalMovesTheTutorial()
    {
        Scene.Open("1.Shoot Demo");
        // Starting at 1, the first goal takes goolscored to 2. The next two goals in the same turn
        // add nothing while isscored stays set, and the line counts only one shot.
        Shoot.goolscored = 1;
        MyShootCalculator.shootcount = 0;
        Shoot.isscored = MyShootCalculator.counted = false;
        TutorialScript.isYes = TutorialScript.isclick = TutorialScript.changePos = false;
        AudioSource sound = Scene.On(Scene.Add<AudioSource>("sound"));
        MyNewFootbalScript goal = Scene.Add<MyNewFootbalScript>("goal");
        goal.ad = sound;
        goal.clip_one = new AudioClip();
        Scene.On(goal);
        MyShootCalculator line = Scene.On(Scene.Add<MyShootCalculator>("line"));
        Host.Frame();
        for (int i = 0; i < 3; i++)
        {
            Host.Trigger(goal.gameObject, null);
            Host.Trigger(line.gameObject, null);
        }
        Assert.Equal((2, 1), (Shoot.goolscored, MyShootCalculator.shootcount));
        Assert.Equal(new[] { goal.clip_one }, sound.played);
        Assert.True(Shoot.isgoal && TutorialScript.isYes && TutorialScript.isclick);
        Assert.False(TutorialScript.changePos);
        // Clearing isscored lets the next goal count, the third in all, and that goal moves the
        // tutorial on.
        Shoot.isscored = false;
        Host.Trigger(goal.gameObject, null);
        Assert.True(TutorialScript.changePos);
    }

    [Fact]
    public void MissClipPlaysOnEveryEntryAndAMissEndsTheDontMissGame()
    {
        Scene.Open("1.Shoot _dontmiss");
        // An entry with isgoal set plays the clip but leaves the game running. The later entry
        // with isgoal cleared ends it, and both entries play the clip.
        DontMissTimer.GameEnd = false;
        Shoot.isgoal = true;
        MissedCount miss = Scene.Add<MissedCount>("out");
        AudioSource sound = miss.gameObject.AddComponent<AudioSource>();
        miss.clip_two = new AudioClip();
        Scene.On(miss);
        Host.Frame();
        Host.Trigger(miss.gameObject, null);
        Assert.False(DontMissTimer.GameEnd);
        Shoot.isgoal = false;
        Host.Trigger(miss.gameObject, null);
        Assert.True(DontMissTimer.GameEnd);
        Assert.Equal(new[] { miss.clip_two, miss.clip_two }, sound.played);
    }

    [Fact]
    public void TargetsAddTheirPointsFlashThemAndTheTenPlaysTheCrowd()
    {
        Scene.Open("1.Shoot arcade");
        PlayerPrefs.SetInt("ar", 1);
        ArcadeMode.yourscore = TimeAttackMode.yourscore = OnlyTimeAttack.yourscore = 0;
        Text flash = Flash();
        Score10 ten = Scene.Add<Score10>("ten");
        ten.ad = Scene.On(Scene.Add<AudioSource>("crowd"));
        Scene.On(ten);
        Host.Frame();
        // The ten flashes "+10" and plays the crowd_goal clip exactly once.
        Host.Trigger(ten.gameObject, null);
        Assert.Equal("+10", flash.text);
        Assert.Equal("crowd_goal", Assert.Single(ten.ad.played).name);
        Scene.Open("1.Shoot _timer");
        flash = Flash();
        Score50 fifty = Scene.On(Scene.Add<Score50>("fifty"));
        Host.Frame();
        Host.Trigger(fifty.gameObject, null);
        // The flash still reads "+50" at 0.96 seconds and is blank by 1.02.
        Host.Run(0.96f);
        Assert.Equal("+50", flash.text);
        Host.Run(0.06f);
        Assert.Equal("", flash.text);
        // Totals after both scenes: arcade 10, time attack 50, timer 50.
        Assert.Equal((10, 50, 50), (ArcadeMode.yourscore, TimeAttackMode.yourscore, OnlyTimeAttack.yourscore));
    }

    [Fact]
    public void KeeperMovesTowardTheBallFasterAtAHigherLevel()
    {
        Scene.Open("1.Shoot");
        GoalKeeperLevel level = Scene.On(Scene.Add<GoalKeeperLevel>("level"));
        GoalKeeper keeper = Scene.Add<GoalKeeper>("keeper");
        keeper.ball = new GameObject("ball").transform;
        keeper.ball.position = new Vector3(10, 0, 0);
        Scene.On(keeper);
        // A frame given 1 moves the keeper from 0 to 1 toward the ball at x = 10. After
        // setLevel(2), the same frame moves it 3 more, to 4, and the level is saved as gklevel.
        Host.Frame(1);
        Assert.Equal(1f, keeper.transform.position.x, 3);
        level.setLevel(2);
        Host.Frame(1);
        Assert.Equal(4f, keeper.transform.position.x, 3);
        Assert.Equal(2, PlayerPrefs.GetInt("gklevel"));
        // A disabled keeper no longer moves.
        keeper.enabled = false;
        Host.Frame(1);
        Assert.Equal(4f, keeper.transform.position.x, 3);
    }

    [Fact]
    public void KeeperResistanceLabelFollowsTheStoredLevel()
    {
        // Eighty-seven custom styles, so index 86, the one the label is drawn with, exists.
        GUISkin skin = new GUISkin { customStyles = System.Array.ConvertAll(new int[87], _ => new GUIStyle()) };
        foreach ((int level, string word) in new[] { (1, "Normal"), (2, "Medium"), (5, "full") })
        {
            Scene.Open("1.Shoot");
            PlayerPrefs.SetInt("gklevel", level);
            GoolKeeperLevelResistence label = Scene.Add<GoolKeeperLevelResistence>("label");
            label.skin = skin;
            Scene.On(label);
            Host.Frame();
            // The label is drawn in custom style 86 with the word for the stored level: 1 Normal,
            // 2 Medium, 5 full.
            Assert.Contains(GUI.drawn, d => d.text == "Goal Keeper Resistence is " + word && d.style == skin.customStyles[86]);
        }
    }

    [Fact]
    public void WallStandsWhileSetAndCountrySelectClearsIt()
    {
        Scene.Open("1.Shoot arcade");
        // iswall with no level name turns the wall on. The country select's OK, called while its
        // object is still inactive, turns the wall off by the next frame.
        DemoShoot.iswall = true;
        GameMode.levelname = "";
        DemoShoot demo = Scene.Add<DemoShoot>("demo");
        demo.wall = new GameObject("wall");
        demo.wall.SetActive(false);
        Scene.On(demo);
        Host.Frame();
        Assert.True(demo.wall.activeSelf);
        Scene.Add<PurchasingMenu>("countries").OKGo();
        Host.Frame();
        Assert.False(demo.wall.activeSelf);
    }

    [Fact]
    public void MenuBackgroundKeepsThePlayerInGoalAndTheAiShootsTwoSecondsAfterTheLastNewTurn()
    {
        Scene.Open("4.ShootAI");
        ShootAI.shot = 0;
        gamecontroller.isgoalkeeper = false;
        gamecontroller.isshooter = true;
        livemenu menu = Scene.Add<livemenu>("live");
        menu.gk = new GameObject("gk");
        Scene.On(menu);
        ShootAI ai = Ball<ShootAI>();
        ai.goal = new GameObject("goal").transform;
        Scene.On(ai);
        Host.Frame();
        // In its first frame the menu background makes the player the keeper and hides gk.
        Assert.True(gamecontroller.isgoalkeeper && !gamecontroller.isshooter && !menu.gk.activeSelf);
        Host.Run(1);
        // A new ball one second in starts a new turn. The AI's shot is still 0 at 1.9 seconds
        // after it and 1 by 2.1, so the two seconds count from the latest new turn.
        Scene.On(Ball<Shoot>());
        Host.Frame();
        Host.Run(1.9f);
        Assert.Equal(0, ShootAI.shot);
        Host.Run(0.2f);
        Assert.Equal(1, ShootAI.shot);
    }

    [Fact]
    public void TutorialHintsHideOnAShotAndReturnFourSecondsLater()
    {
        Scene.Open("1.Shoot Demo");
        TutorialScript.isYes = TutorialScript.isclick = TutorialScript.changePos = false;
        Shoot.goolscored = 0;
        MyShootCalculator.counted = false;
        TutorialScript t = Scene.Add<TutorialScript>("tutorial");
        t.gm = new GameObject("gm");
        t.FottballUI = new GameObject("ui");
        t.HandTexture = new GameObject("hand");
        t.HandTexture2 = new GameObject("hand2");
        t.chnagePosition = new GameObject("change");
        t.DragImage = new GameObject("drag");
        t.changeValue = new GameObject("value");
        t.PlayGame = new GameObject("play");
        MyShootCalculator line = Scene.On(Scene.Add<MyShootCalculator>("line"));
        Scene.On(t);
        Host.Frame();
        // Before OK, the play button, the hints and the football UI are all hidden.
        Assert.False(t.PlayGame.activeSelf || t.HandTexture.activeSelf || t.DragImage.activeSelf || t.FottballUI.activeSelf);
        t.OK();
        // 4.1 seconds after OK, the hand and drag hints appear and gm is hidden.
        Host.Run(4.1f);
        Assert.True(t.HandTexture.activeSelf && t.DragImage.activeSelf && !t.gm.activeSelf);
        // Entering the line hides the hints, which return 4 seconds later: still hidden at 3.9,
        // shown by 4.1.
        Host.Trigger(line.gameObject, null);
        Host.Frame();
        Assert.False(t.HandTexture.activeSelf || t.DragImage.activeSelf);
        Host.Run(3.9f);
        Assert.False(t.HandTexture.activeSelf);
        Host.Run(0.2f);
        Assert.True(t.HandTexture.activeSelf && t.DragImage.activeSelf);
        // resetDemo shows the play button; OKEnd saves GameStart as 1 and loads the menu scene.
        t.resetDemo();
        Assert.True(t.PlayGame.activeSelf);
        t.OKEnd();
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("GameStart"));
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }
}
