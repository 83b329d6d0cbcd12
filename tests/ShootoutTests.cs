/*
 * Plays the penalty shootout from the coin toss to the result screen and its ads, and checks the
 * power bar, keeper markers and kickers on their own. Fill gives each public GameObject,
 * GameObject[], Transform and Text field a fresh inactive object, so rows, panels and texts exist
 * and start hidden. Lit reads a five-object row as a count. Build wires one match into instance
 * fields, which xUnit creates anew for each test. Half plays five kicks by tapping the bar or by
 * diving, with Until stepping frames until each kick is counted, and Play chains Build, both
 * halves and the 4-second result delay.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ShootoutTests
{
    gamecontroller gc;
    speeder bar;
    goalkeeperai keeper;
    Animator anim;
    GameObject[] markers;
    ballposition ball;
    Rigidbody body;
    MyNewFootbalScript net;
    GoogleMobileAdsDemoScript ads;
    GameObject playsco, oposco;

    /// <summary>
    /// Scene.Add leaves the object inactive, so every filled field starts hidden.
    /// </summary>
    static GameObject Off()
    {
        return Scene.Add<Transform>().gameObject;
    }

    /// <summary>
    /// Reads T's public fields by reflection; each array gets five objects, one per kick.
    /// </summary>
    static T Fill<T>(T c) where T : Component
    {
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Off());
            else if (f.FieldType == typeof(GameObject[])) f.SetValue(c, new[] { Off(), Off(), Off(), Off(), Off() });
            else if (f.FieldType == typeof(Transform)) f.SetValue(c, Off().transform);
            else if (f.FieldType == typeof(Text)) f.SetValue(c, Off().AddComponent<Text>());
        return c;
    }

    /// <summary>
    /// True only when the first n of the five are active and the rest inactive; for example, n = 3
    /// means on, on, on, off, off.
    /// </summary>
    static bool Lit(GameObject[] row, int n)
    {
        for (int i = 0; i < 5; i++)
            if (row[i].activeSelf != i < n) return false;
        return true;
    }

    /// <summary>
    /// Stops after 1000 frames, so a condition that never holds ends the wait and the next
    /// assertion reports it instead of the loop running on.
    /// </summary>
    static void Until(System.Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) Host.Frame();
    }

    static tosser Toss()
    {
        tosser t = Scene.On(Fill(Scene.Add<tosser>()));
        Host.Frame();
        return t;
    }

    goalkeeperai Keeper()
    {
        keeper = Fill(Scene.Add<goalkeeperai>());
        anim = keeper.gameObject.AddComponent<Animator>();
        // The keeper's marker row, which Build also hands to the controller.
        markers = keeper.KEEPERAI;
        return keeper;
    }

    void Build(int win1 = 0)
    {
        Scene.Open("shootout");
        PlayerPrefs.SetInt("win1", win1);
        // These statics outlive a test, so each match clears them before anything starts.
        gamecontroller.ispause = gamecontroller.ishotplayed = goalkeeperai.isstop = Shoot.isgoal = Shoot.isscored = false;
        ballposition.isshooter = ballposition.iskeeper = speeder.isrunning = speeder.ishotplayed = false;
        gc = Fill(Scene.Add<gamecontroller>());
        ball = Fill(Scene.Add<ballposition>());
        body = ball.gameObject.AddComponent<Rigidbody>();
        ball.gameObject.AddComponent<Collider>();
        // The goal sits 10 ahead on z, the axis the kicks are checked on.
        ball.goal.position = new Vector3(0, 0, 10);
        ball.keeper = Keeper();
        keeper.gameObject.AddComponent<GoalKeeper>().ball = ball.transform;
        gc.KEEPER = keeper.gameObject;
        gc.KEEPERAI = markers;
        bar = Scene.Add<speeder>();
        bar.LoadingBar = bar.gameObject.AddComponent<Image>();
        net = Scene.On(Scene.Add<MyNewFootbalScript>());
        net.ad = net.gameObject.AddComponent<AudioSource>();
        ads = Scene.On(Scene.Add<GoogleMobileAdsDemoScript>("ads", "ads"));
        // The interstitial is requested before the match; the tests read its shown count.
        ads.request_inter();
        playsco = Scene.Text("playsco");
        oposco = Scene.Text("oposco");
        tosser toss = Fill(Scene.Add<tosser>());
        // The power bar's object is the imager of both the toss and the controller, and the toss
        // shares the controller's scorer.
        toss.imager = gc.imager = bar.gameObject;
        toss.scorer = gc.scorer;
        Scene.On(gc);
        Scene.On(ball);
        Scene.On(keeper);
        // Activated in this order, with the toss calling shooter so that the player kicks first.
        Scene.On(toss).shooter();
        Host.Frame();
    }

    // Five kicks by the player (power-bar taps) or, keeping goal, by the opponent (a dive each).
    void Half(int goals, bool keeping = false)
    {
        for (int i = 0; i < 5; i++)
        {
            if (keeping)
            {
                // As keeper, waits for the first marker to show before diving left.
                Until(() => markers[0].activeSelf);
                keeper.moveleft(1f);
            }
            else
            {
                // At 0.8 seconds the ball must still be at rest; the tap then fires it.
                Host.Run(0.8f);
                Assert.Equal(0f, body.velocity.z);
                bar.obclickimage();
            }
            Until(() => body.velocity.z > 0);
            if (!keeping) bar.obclickimage(); // a tap during the flight
            // The first `goals` kicks enter the net and the rest miss.
            if (i < goals) Host.Trigger(net.gameObject, ball.GetComponent<Collider>());
            // Each kick must be counted before the next one begins.
            Until(() => (keeping ? gamecontroller.aikick : gamecontroller.plkick) == i + 1);
        }
        Host.Frame();
    }

    void Play(int mine, int theirs, int win1 = 0)
    {
        Build(win1);
        Half(mine);
        Half(theirs, true);
        Host.Run(4f);
    }

    [Fact]
    public void TossShowsTheCoinAndItsResultTwoSecondsAfterThePick()
    {
        Scene.Open("shootout");
        // With seed 1, picking tail wins. The result appears 2 seconds after the pick: hidden at
        // 1.9, shown by 2.1.
        Random.InitState(1);
        tosser t = Toss();
        t.tail();
        Assert.True(t.tosspanel.activeSelf);
        Host.Run(1.9f);
        Assert.False(t.decisionpanel.activeSelf);
        Host.Run(0.2f);
        Assert.True(t.decisionpanel.activeSelf);
        Assert.True(t.tailcoin.activeSelf);
        Assert.Equal("You Win Toss", t.nateeja.text);
    }

    [Fact]
    public void TossIsWonWhenTheCoinMatchesThePickAndTheLoserKeepsGoal()
    {
        int wins = 0;
        for (int seed = 0; seed < 20; seed++)
        {
            Scene.Open("shootout");
            // seed / 2 gives each random state to two runs, one picking head and one picking tail.
            Random.InitState(seed / 2);
            gamecontroller.isgoalkeeper = false;
            tosser t = Toss();
            if (seed % 2 == 0) t.head();
            else t.tail();
            Host.Run(2f);
            // The toss is won when the coin shown matches the pick.
            bool won = t.headcoin.activeSelf == (seed % 2 == 0);
            Assert.NotEqual(t.headcoin.activeSelf, t.tailcoin.activeSelf);
            Assert.Equal(won ? "You Win Toss" : "You loose Toss", t.nateeja.text);
            // After the decision, the winner sees the winner panel and the loser keeps goal.
            t.sceneselection();
            Assert.Equal(won, t.winnerpanel.activeSelf);
            Assert.Equal(!won, gamecontroller.isgoalkeeper);
            wins += won ? 1 : 0;
        }
        // Across twenty runs, both wins and losses must occur.
        Assert.InRange(wins, 1, 19);
    }

    [Fact]
    public void PowerBarSweepsFromZeroOnEachStartAndATapHoldsItsValue()
    {
        Scene.Open("shootout");
        speeder.isrunning = speeder.ishotplayed = false;
        bar = Scene.Add<speeder>();
        bar.LoadingBar = bar.gameObject.AddComponent<Image>();
        Scene.On(bar);
        Host.Frame();
        // The bar starts at 0 and fills 0.25 a second, so it reads 0.2 at 0.8 seconds and 0.1 at
        // 0.4.
        Assert.Equal(0f, bar.LoadingBar.fillAmount);
        Host.Run(0.8f);
        Assert.Equal(0.2f, bar.LoadingBar.fillAmount, 3);
        // A tap stores the current fill as speedhit and marks the shot as played.
        bar.obclickimage();
        Assert.Equal(0.2f, speeder.speedhit, 3);
        Assert.True(speeder.ishotplayed);
        // Setting isrunning restarts the sweep from 0.
        speeder.isrunning = true;
        Host.Frame();
        Assert.Equal(0f, bar.LoadingBar.fillAmount);
        Host.Run(0.4f);
        Assert.Equal(0.1f, bar.LoadingBar.fillAmount, 3);
    }

    [Fact]
    public void ShootoutCountsBothHalvesThenShowsTheWinWithScoresAndAnAd()
    {
        Build();
        Half(3);
        // Five kicks lit, three goals lit, the score at 3, and the side change shown at half time.
        Assert.True(Lit(gc.playerkicks, 5));
        Assert.True(Lit(gc.playergoals, 3));
        Assert.Equal("3", gc.plscore.text);
        Assert.True(gc.sidechanged.activeSelf);
        Half(2, true);
        Assert.True(Lit(gc.aikicks, 5));
        Assert.True(Lit(gc.atigoals, 2));
        Assert.Equal("2", gc.aiscore.text);
        // With 3 against 2, the text is set at once, but the win panel waits 4 seconds.
        Assert.Equal("You Won", gc.celebrationtext.text);
        Assert.False(gc.win.activeSelf);
        Host.Run(4f);
        Assert.True(gc.win.activeSelf);
        Assert.False(gc.celebration.activeSelf);
        Assert.Equal("3", Scene.TextOf(playsco));
        Assert.Equal("2", Scene.TextOf(oposco));
        // The end of the match shows one interstitial.
        Assert.Equal(1, ads.interstitial.shown);
    }

    [Fact]
    public void ShootoutEndsInADrawOrALossWhoseAdAlternates()
    {
        // Video ads go to a static list, so its count before the test is the baseline.
        int videos = Advertisement.shown.Count;
        // A 2–2 draw shows the draw panel and the interstitial.
        Play(2, 2);
        Assert.Equal("Draw", gc.celebrationtext.text);
        Assert.True(gc.draw.activeSelf);
        Assert.Equal(1, ads.interstitial.shown);
        // With win1 at 0, a loss shows one video ad and sets win1 to 1. With win1 at 1, the next
        // loss shows the interstitial and sets win1 back to 0, so losses alternate between the
        // two.
        Play(1, 3);
        Assert.Equal("You Loose", gc.celebrationtext.text);
        Assert.True(gc.loose.activeSelf);
        Assert.Equal(videos + 1, Advertisement.shown.Count);
        Assert.Equal(0, ads.interstitial.shown);
        Assert.Equal(1, PlayerPrefs.GetInt("win1"));
        Play(0, 1, 1);
        Assert.True(gc.loose.activeSelf);
        Assert.Equal(videos + 1, Advertisement.shown.Count);
        Assert.Equal(1, ads.interstitial.shown);
        Assert.Equal(0, PlayerPrefs.GetInt("win1"));
    }

    [Fact]
    public void PauseStopsTimeWithAVideoAndPanelAndTheButtonsLeaveOrRestart()
    {
        Build();
        // Baselines for the static ad counters.
        int heyzap = Heyzap.HZInterstitialAd.shown, videos = Advertisement.shown.Count;
        // Pausing stops time and shows the rewarded video and the pause panel.
        gc.pause();
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("rewardedVideo", Advertisement.shown[videos]);
        Assert.True(gc.pausepanel.activeSelf);
        gc.unpause();
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(gc.pausepanel.activeSelf);
        // When Advertisement is not initialized, pausing shows a Heyzap interstitial instead.
        Advertisement.isInitialized = false;
        gc.pause();
        Assert.Equal(heyzap + 1, Heyzap.HZInterstitialAd.shown);
        Host.Frame();
        // home restores time scale 1 and loads 4.ShootAI; restart loads 1.shoot, the lower-case
        // entry in Scene.Build.
        gc.home();
        Host.Frame();
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        gc.restart();
        Host.Frame();
        Assert.Equal("1.shoot", Application.loadedLevelName);
    }

    [Fact]
    public void KeeperMarkersShowUntilADiveAndACentreSaveHoldsStillTwoSeconds()
    {
        Scene.Open("shootout");
        goalkeeperai.isstop = false;
        Scene.On(Keeper());
        Host.Frame();
        // onher lights all five markers, and any dive hides them again.
        keeper.onher();
        Assert.True(Lit(markers, 5));
        keeper.moveleft(0.5f);
        Assert.True(Lit(markers, 0));
        // moveleft sets direction 1; moveright sets direction 0, the save state and the given
        // height.
        Assert.Equal(1f, anim.values["direction"]);
        keeper.moveright(0.7f);
        Assert.Equal(0f, anim.values["direction"]);
        Assert.Equal("save", anim.state);
        Assert.Equal(0.7f, anim.values["height"]);
        keeper.moveCENTER(0.3f);
        Assert.Equal("save center", anim.state);
        // After a centre save, a move set within 1.9 seconds is put back to 0, while one set after
        // 2.1 seconds stays.
        anim.SetInteger("move", 1);
        Host.Run(1.9f);
        Assert.Equal(0f, anim.values["move"]);
        Host.Run(0.2f);
        anim.SetInteger("move", 1);
        Host.Frame();
        Assert.Equal(1f, anim.values["move"]);
    }

    [Fact]
    public void KickersRestThenPlayTheKickOncePerRequest()
    {
        Scene.Open("shootout");
        playeshoot.kickme = opponentplayer.kickopo = false;
        playeshoot me = Scene.Add<playeshoot>();
        me.player = new GameObject("spot").transform;
        me.player.position = new Vector3(1, 0, 2);
        Animation mine = me.gameObject.AddComponent<Animation>();
        Animation theirs = Scene.Add<opponentplayer>().gameObject.AddComponent<Animation>();
        Scene.On(me);
        Scene.On(theirs);
        Host.Frame();
        // The player's kicker stands at the spot's position.
        Assert.Equal("(1.0, 0.0, 2.0)", me.transform.position.ToString());
        playeshoot.kickme = opponentplayer.kickopo = true;
        Host.Run(0.1f);
        // After 0.1 seconds with its flag set, each kicker has played rest and then saque_esquina
        // once.
        Assert.Equal(new[] { "rest", "saque_esquina" }, mine.played);
        Assert.Equal(new[] { "rest", "saque_esquina" }, theirs.played);
    }
}
