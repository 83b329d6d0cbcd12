/*
 * Drives whole rounds of each game mode through simulated swipes and frames, then checks what the
 * mode shows and stores at the end. Each test opens its scene, sets the PlayerPrefs and statics
 * the mode reads, and adds the mode's component with its texts and panels. It then calls Pitch and
 * a first frame before dismissing the intro. Pitch keeps the ball, line and goal in static fields
 * that Shot feeds to Host.Trigger, and Unlock builds the unlock checker the last three tests
 * share. A slid-in panel is recognised by its x of -1303 after 1.5 seconds.
 */
using System;
using UnityEngine;
using Xunit;

public class ModeTests
{
    /// <summary>
    /// Set by each Pitch call and overwritten by the next, so Shot always acts on the most recent
    /// pitch.
    /// </summary>
    static GameObject line;
    static GameObject[] goal;
    static Collider ball;

    // The ball, shot line, goal net and a 50-point target, as the shooting scenes hold them.
    static DisableObject Pitch()
    {
        GameObject b = new GameObject("ball");
        b.AddComponent<Rigidbody>();
        ball = b.AddComponent<Collider>();
        b.AddComponent<Shoot>();
        // The line and the target are made with new GameObject and are active at once, unlike the
        // objects built through Scene.Add.
        line = new GameObject("line");
        line.AddComponent<MyShootCalculator>();
        MyNewFootbalScript net = Scene.Add<MyNewFootbalScript>("net");
        net.ad = net.gameObject.AddComponent<AudioSource>();
        GameObject target = new GameObject("target");
        target.AddComponent<Score50>();
        // Net and target together form one scoring shot; in these tests each such shot adds 50 to
        // the mode's score.
        goal = new[] { Scene.On(net).gameObject, target };
        return Scene.On(Scene.Add<DisableObject>("intro", "p1"));
    }

    // A swipe; the ball crosses the line, enters what it hits, and its flight ends.
    static void Shot(params GameObject[] hit)
    {
        // An upward drag across the screen. The ball enters the line before any goal or miss
        // object, and 3.1 seconds lets the flight end and the next turn begin.
        Scene.Swipe(640, 100, 700, 420);
        Host.Trigger(line, ball);
        foreach (GameObject go in hit)
        {
            Host.Trigger(go, ball);
        }
        Host.Run(3.1f);
    }

    static void Texts(string expected, params GameObject[] texts)
    {
        // Texts are read with Scene.TextOf and joined by "|", so the expected string lists the
        // values in argument order; the time-attack texts carry a trailing space.
        Assert.Equal(expected, string.Join("|", Array.ConvertAll(texts, Scene.TextOf)));
    }

    /// <summary>
    /// Opens the scene and clears the static missionSuccess, which an earlier check may have left
    /// true. It switches on GoalKeeperLevel before adding the checker, whose info window, text and
    /// panel are set before it is activated.
    /// </summary>
    static MyGoalKeeprLevel Unlock(string scene)
    {
        Scene.Open(scene);
        MyGoalKeeprLevel.missionSuccess = false;
        Scene.On(Scene.Add<GoalKeeperLevel>());
        MyGoalKeeprLevel u = Scene.Add<MyGoalKeeprLevel>();
        u.InfoWindo = new GameObject("info");
        u.InfoText = Scene.Text();
        u.InfoPannel = Scene.Panel();
        return Scene.On(u);
    }

    [Fact]
    public void ChallengeClearedAtTimeUpSlidesSuccessInAndNextRaisesTheLevel()
    {
        Scene.Open("1.Shoot");
        // A target of 100 and level 1 are what the first panel shows and what Next raises.
        PlayerPrefs.SetInt("TargetScore", 100);
        PlayerPrefs.SetInt("Level", 1);
        TimeAttackMode m = Scene.Add<TimeAttackMode>();
        m.ObjTime = Scene.Text(); m.ObjTarget = Scene.Text(); m.ObjScore = Scene.Text();
        m.ObjScene_target = Scene.Text(); m.ObjScene_score = Scene.Text();
        m.failedScene_target = Scene.Text(); m.failedScene_score = Scene.Text();
        m.SuccessPannel = Scene.Panel(); m.PausePannel = Scene.Panel(); m.failedpannel = Scene.Panel();
        Scene.On(m);
        DisableObject intro = Pitch();
        Host.Frame();
        // Before any shot the panel reads 120 seconds, target 100 and score 0.
        Texts("120 |100 |0 ", m.ObjTime, m.ObjTarget, m.ObjScore);
        intro.m_disable();
        Shot(goal);
        Shot(goal);
        // Two shots of about 3.1 seconds each take the clock from 120 to 113 and the score to 2 ×
        // 50 = 100, which reaches the target.
        Texts("113 |100 ", m.ObjTime, m.ObjScore);
        // Runs past the 113 seconds left so the clock reaches zero; the next 1.5 seconds let the
        // success panel slide in.
        Host.Run(115, 0.1f);
        Host.Run(1.5f);
        Assert.True(TimeAttackMode.level_cleared);
        Assert.Equal(-1303, m.SuccessPannel.anchoredPosition3D.x);
        Texts("100 |100 ", m.ObjScene_score, m.ObjScene_target);
        // Next is expected to reload the same scene, raise Level from 1 to 2, save the score 100
        // as PScore and move the target from 100 to 2300.
        m.Next();
        Host.Frame();
        Assert.Equal("1.Shoot", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(100, PlayerPrefs.GetInt("PScore"));
        Assert.Equal(2300, PlayerPrefs.GetInt("TargetScore"));
    }

    [Fact]
    public void ArcadeEndsAfterTenShotsWithTheResultsAndReplayRestarts()
    {
        Scene.Open("1.Shoot arcade");
        PlayerPrefs.SetInt("ar", 1);
        PlayerPrefs.SetInt("high", 200);
        ArcadeMode.yourscore = 630; // as the last game left it
        ArcadeMode a = Arcade();
        DisableObject intro = Pitch();
        Host.Frame();
        intro.m_disable();
        // Seven goals followed by three empty shots use up the ten chances; at 50 a goal the score
        // is 7 × 50 = 350.
        for (int i = 0; i < 10; i++)
        {
            Shot(i < 7 ? goal : new GameObject[0]);
        }
        Host.Run(1.5f);
        Texts("0|350", a.ChancesObj, a.ScoreObj);
        // 10 shots, 7 goals and 7/10 = 70%. The 350 beats the stored high of 200 and becomes the
        // new high, and the stale 630 is not shown.
        Texts("10|7|70%|350|350", a.ObjShoots, a.ObjGoals, a.ObjSuccess, a.ObjYourScore, a.ObjHighScore);
        Assert.Equal(-1303, a.EndPannel.anchoredPosition3D.x);
        // Replay must restore ten chances and zero the static score.
        a.Replay();
        Host.Frame();
        Assert.Equal("1.Shoot arcade", Application.loadedLevelName);
        Assert.Equal(10, Shoot.playerchances);
        Assert.Equal(0, ArcadeMode.yourscore);
        // After the first intro was dismissed, the rebuilt intro is expected to start hidden with
        // letdo false, without being dismissed again.
        intro = Pitch();
        Arcade();
        Host.Frame();
        Assert.False(intro.gameObject.activeSelf || ArcadeMode.letdo);
    }

    static ArcadeMode Arcade()
    {
        ArcadeMode a = Scene.Add<ArcadeMode>();
        a.ChancesObj = Scene.Text(); a.ScoreObj = Scene.Text();
        a.ObjShoots = Scene.Text(); a.ObjGoals = Scene.Text(); a.ObjSuccess = Scene.Text();
        a.ObjYourScore = Scene.Text(); a.ObjHighScore = Scene.Text();
        a.EndPannel = Scene.Panel(); a.PausePannel = Scene.Panel();
        return Scene.On(a);
    }

    [Fact]
    public void TimerPausesFreezesTheClockAndAtZeroShowsTheResults()
    {
        Scene.Open("1.Shoot _timer");
        OnlyTimeAttack.GameEnd = true; // as the last round left it
        OnlyTimeAttack.yourscore = 630;
        Scene.On(Scene.Add<GoalKeeperLevel>());
        OnlyTimeAttack t = Scene.Add<OnlyTimeAttack>();
        t.TimeObj = Scene.Text(); t.ScoreObj = Scene.Text();
        t.ObjShoots = Scene.Text(); t.ObjGoals = Scene.Text(); t.ObjSuccess = Scene.Text();
        t.ObjYourScore = Scene.Text(); t.ObjHighScore = Scene.Text();
        t.EndPannel = Scene.Panel(); t.PausePannel = Scene.Panel();
        // A 20-second clock keeps the run short.
        t.timeLeft = 20;
        Scene.On(t);
        DisableObject intro = Pitch();
        Host.Frame();
        intro.m_disable();
        // One goal and one empty shot: 20 seconds less about 6.2 shows 13, and the score is 50.
        Shot(goal);
        Shot();
        Texts("13 |50 ", t.TimeObj, t.ScoreObj);
        t.GamePaused();
        // While paused, the clock stays at 13 through 1.5 seconds and the pause panel slides in.
        Host.Run(1.5f);
        Texts("13 ", t.TimeObj);
        Assert.Equal(-1303, t.PausePannel.anchoredPosition3D.x);
        t.Resume();
        // 15 seconds cover the 13 left. At zero the pause panel is back at 0, and the results read
        // 2 shots, 1 goal and 1/2 = 50%, with 50 as both score and high score.
        Host.Run(15);
        Assert.Equal(0, t.PausePannel.anchoredPosition3D.x);
        Texts("0 |2|1|50%|50|50", t.TimeObj, t.ObjShoots, t.ObjGoals, t.ObjSuccess, t.ObjYourScore, t.ObjHighScore);
        Assert.Equal(-1303, t.EndPannel.anchoredPosition3D.x);
        t.MenuGame();
        Host.Frame();
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void DontMissEndsAtTheFirstMissWithTheResults()
    {
        Scene.Open("1.Shoot _dontmiss");
        // A stored high of 40, which the run's 100 must replace.
        PlayerPrefs.SetInt("highDont", 40);
        MyGoalKeeprLevel.missionSuccess = false;
        DontMissTimer d = Scene.Add<DontMissTimer>();
        d.ObjScore = Scene.Text();
        d.ObjShoots = Scene.Text(); d.ObjGoals = Scene.Text(); d.ObjSuccess = Scene.Text();
        d.ObjYourScore = Scene.Text(); d.ObjHighScore = Scene.Text();
        d.EndPannel = Scene.Panel(); d.PausePannel = Scene.Panel();
        Scene.On(d);
        MissedCount miss = Scene.Add<MissedCount>("miss");
        AudioSource sound = miss.gameObject.AddComponent<AudioSource>();
        miss.clip_two = new AudioClip();
        Scene.On(miss);
        DisableObject intro = Pitch();
        Host.Frame();
        intro.m_disable();
        Shot(goal);
        Shot(goal);
        // Two goals (2 × 50 = 100) do not end the game.
        Assert.False(DontMissTimer.GameEnd);
        Texts("100", d.ObjScore);
        // The third shot enters only the miss object, so it counts as a miss. The miss clip plays
        // once, and the results read 3 shots, 2 goals and 2/3 shown as 66%.
        Shot(miss.gameObject);
        Host.Run(1.5f);
        Assert.Equal(new[] { miss.clip_two }, sound.played);
        Texts("3|2|66%|100|100", d.ObjShoots, d.ObjGoals, d.ObjSuccess, d.ObjYourScore, d.ObjHighScore);
        Assert.Equal(-1303, d.EndPannel.anchoredPosition3D.x);
        d.Replay();
        Host.Frame();
        Assert.Equal("1.Shoot _dontmiss", Application.loadedLevelName);
    }

    [Fact]
    public void ChallengeAt48000ShowsArcadeUnlockedAndOkSavesIt()
    {
        MyGoalKeeprLevel u = Unlock("1.Shoot");
        // 48000 is the lowest challenge score that unlocks, as the last test shows with 47999.
        PlayerPrefs.SetInt("PScore", 48000);
        // With the player keeping goal, gklevel is expected to read 13 after 1.5 seconds.
        gamecontroller.isgoalkeeper = true;
        Host.Run(1.5f);
        Assert.Equal(13, PlayerPrefs.GetInt("gklevel"));
        Assert.Equal("Arcade Mode Of Game Is Unlocked Now", Scene.TextOf(u.InfoText));
        Assert.Equal(-1303, u.InfoPannel.anchoredPosition3D.x);
        // After OK the unlock is saved as araceunlock and the panel returns to 0. With the player
        // no longer keeping goal and ShootAI.shot at 4, gklevel becomes 4.
        u.OKGo();
        gamecontroller.isgoalkeeper = false;
        ShootAI.shot = 4;
        Host.Run(1.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("araceunlock"));
        Assert.Equal(0, u.InfoPannel.anchoredPosition3D.x);
        Assert.Equal(4, PlayerPrefs.GetInt("gklevel"));
    }

    [Fact]
    public void DismissingTheIntroStoresTheModesFlagAndHidesIt()
    {
        // Scene i pairs with the key "s" for i = 0 and "s" + i otherwise, and with the i-th letdo
        // flag below.
        string[] scenes = { "1.Shoot", "1.Shoot arcade", "1.Shoot _dontmiss", "1.Shoot _timer" };
        for (int i = 0; i < 4; i++)
        {
            Scene.Open(scenes[i]);
            // All four flags are set true on every pass, so the flag that turns false marks the
            // mode whose intro was dismissed.
            TimeAttackMode.letdo = ArcadeMode.letdo = DontMissTimer.letdo = OnlyTimeAttack.letdo = true;
            DisableObject intro = Scene.On(Scene.Add<DisableObject>("intro", "p1"));
            Host.Frame();
            intro.m_disable();
            Assert.Equal(1, PlayerPrefs.GetInt(i == 0 ? "s" : "s" + i));
            bool[] letdo = { TimeAttackMode.letdo, ArcadeMode.letdo, DontMissTimer.letdo, OnlyTimeAttack.letdo };
            // IndexOf finds the first false flag, which must be the current mode's.
            Assert.Equal(i, Array.IndexOf(letdo, false));
            Assert.False(intro.gameObject.activeSelf);
        }
        // The goalkeeper button is expected to hide the object tagged gk.
        GameObject keeper = new GameObject("keeper");
        keeper.tag = "gk";
        activegoalkeepr button = Scene.On(Scene.Add<activegoalkeepr>());
        Host.Frame();
        button.m_disable();
        Assert.False(keeper.activeSelf);
    }

    [Fact]
    public void NextSetsTheTargetByTheOldTargetsRule()
    {
        Scene.Open("1.Shoot");
        TimeAttackMode m = new GameObject("mode").AddComponent<TimeAttackMode>();
        // Each call sets a starting target, puts the score at 1000, and reads back the target that
        // Next writes.
        Func<int, int> next = t =>
        {
            PlayerPrefs.SetInt("TargetScore", t);
            TimeAttackMode.yourscore = 1000;
            m.Next();
            return PlayerPrefs.GetInt("TargetScore");
        };
        // Read pairwise: 15 becomes 2500, 10 becomes 3200, 7 becomes 3707, 2 becomes 3302, 1
        // becomes 2101 and 0 becomes 1600, so the new target does not rise with the old one.
        Assert.Equal(new[] { 2500, 3200, 3707, 3302, 2101, 1600 }, Array.ConvertAll(new[] { 15, 10, 7, 2, 1, 0 }, t => next(t)));
    }

    [Fact]
    public void TimeLimitFollowsTheSavedScoreBand()
    {
        Scene.Open("1.Shoot");
        Scene.On(Scene.Add<GoalKeeperLevel>());
        Func<int, float> band = s =>
        {
            PlayerPrefs.SetInt("PScore", s);
            TimeAttackMode.timemanage();
            return TimeAttackMode.timeLeft;
        };
        // Read pairwise: up to 3000 gives 120 seconds, 3001 to 21000 gives 140, 21001 to 23000
        // gives 170, 23001 gives 190 and 25001 gives 210; each band's upper edge is inclusive.
        Assert.Equal(new float[] { 120, 140, 140, 140, 170, 170, 190, 210 },
            Array.ConvertAll(new[] { 3000, 3001, 15000, 21000, 21001, 23000, 23001, 25001 }, s => band(s)));
        // None of the eight scores above changes gklevel, but 16000 sets it to 7.
        Assert.Equal(0, PlayerPrefs.GetInt("gklevel"));
        band(16000);
        Assert.Equal(7, PlayerPrefs.GetInt("gklevel"));
    }

    [Fact]
    public void UnlocksNeedTheirScoreAndTheEndOrTimeLeft()
    {
        MyGoalKeeprLevel u = null;
        // Rebuilds the checker in the given scene, applies the condition, and reports
        // missionSuccess after one frame; u keeps the last checker so its text can be read.
        Func<string, Action, bool> unlocks = (scene, set) =>
        {
            u = Unlock(scene);
            set();
            Host.Frame();
            return MyGoalKeeprLevel.missionSuccess;
        };
        // One point short of 48000 does not unlock.
        Assert.False(unlocks("1.Shoot", () => PlayerPrefs.SetInt("PScore", 47999)));
        Assert.True(unlocks("1.Shoot", () => PlayerPrefs.SetInt("PScore", 48000)));
        ArcadeMode.yourscore = 48000;
        // In arcade, a score of 48000 unlocks only once no chances are left.
        Assert.False(unlocks("1.Shoot arcade", () => Shoot.playerchances = 1));
        Assert.True(unlocks("1.Shoot arcade", () => Shoot.playerchances = 0));
        Assert.Equal("Timer Mode Of Game is been Unlocked Now", Scene.TextOf(u.InfoText));
        OnlyTimeAttack.yourscore = 45000;
        // In the timer mode, 45000 unlocks with the time at 1 but not at 0.
        Assert.False(unlocks("1.Shoot _timer", () => OnlyTimeAttack.time = 0));
        Assert.True(unlocks("1.Shoot _timer", () => OnlyTimeAttack.time = 1));
        Assert.Equal("Dont Miss Mode Of Game is Unlocked Now", Scene.TextOf(u.InfoText));
    }
}
