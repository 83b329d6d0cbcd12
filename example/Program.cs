// The start: Unity is not here, so this plays its part for one challenge round. It builds the
// objects that the scene "1.Shoot" holds, lets the country select start the level, and drives the
// frames, the swipes and the trigger entries that each ball makes.
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static GameObject Text(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Text>();
        return go;
    }

    static RectTransform Panel(string name)
    {
        return new GameObject(name).AddComponent<RectTransform>();
    }

    static string Hud(TimeAttackMode mode)
    {
        return "time " + mode.ObjTime.GetComponent<Text>().text + "| target " + mode.ObjTarget.GetComponent<Text>().text
            + "| score " + mode.ObjScore.GetComponent<Text>().text;
    }

    static void Main()
    {
        Host.Reset("countryselect", "waitMain", "4.ShootAI", "ModeScene", "countryselect", "1.Shoot");
        // The country select's OK button starts a first challenge.
        GameObject select = new GameObject("countryselect");
        select.SetActive(false);
        GameMode.levelname = "challange";
        select.AddComponent<PurchasingMenu>().OKGo();
        Host.Frame();
        System.Console.WriteLine("loaded " + Application.loadedLevelName + ", level " + PlayerPrefs.GetInt("Level"));

        // The scene "1.Shoot": fields are set while the objects are inactive, as the scene file does.
        GameObject level = new GameObject("TimeAttack");
        level.SetActive(false);
        TimeAttackMode mode = level.AddComponent<TimeAttackMode>();
        mode.ObjTime = Text("time"); mode.ObjTarget = Text("target"); mode.ObjScore = Text("score");
        mode.ObjScene_target = Text("success target"); mode.ObjScene_score = Text("success score");
        mode.failedScene_target = Text("failed target"); mode.failedScene_score = Text("failed score");
        mode.SuccessPannel = Panel("success"); mode.PausePannel = Panel("pause"); mode.failedpannel = Panel("failed");
        level.AddComponent<GoalKeeperLevel>();
        MyGoalKeeprLevel unlock = level.AddComponent<MyGoalKeeprLevel>();
        unlock.InfoWindo = new GameObject("info"); unlock.InfoText = Text("info text"); unlock.InfoPannel = Panel("info panel");
        level.SetActive(true);

        GameObject intro = new GameObject("intro");
        intro.tag = "p1";
        DisableObject dismiss = intro.AddComponent<DisableObject>();

        GameObject ball = new GameObject("ball");
        ball.transform.position = new Vector3(0, 0, -11);
        ball.AddComponent<Rigidbody>();
        Collider ballCollider = ball.AddComponent<Collider>();
        ball.AddComponent<Shoot>();

        GameObject keeper = new GameObject("keeper");
        keeper.SetActive(false);
        keeper.AddComponent<Animator>();
        keeper.AddComponent<GoalKeeper>().ball = ball.transform;
        keeper.AddComponent<goalkeeperai>();
        keeper.SetActive(true);

        GameObject net = new GameObject("net");
        net.SetActive(false);
        MyNewFootbalScript goal = net.AddComponent<MyNewFootbalScript>();
        goal.ad = net.AddComponent<AudioSource>();
        goal.clip_one = new AudioClip();
        net.SetActive(true);
        GameObject line = new GameObject("shot line");
        line.AddComponent<MyShootCalculator>();
        GameObject target = new GameObject("target 50");
        target.AddComponent<Score50>();

        Host.Frame();
        dismiss.m_disable();
        System.Console.WriteLine("intro dismissed: " + Hud(mode));
        for (int second = 1; TimeAttackMode.time > 0; second++)
        {
            // A swipe every 4 s: the ball crosses the shot line, and all but every fifth shot go in on the target.
            if (second % 4 == 1)
            {
                Host.Mouse(true, 640, 100); Host.Frame();
                Host.Mouse(false, 700, 420); Host.Frame();
                Host.Trigger(line, ballCollider);
                if (second % 20 != 13)
                {
                    Host.Trigger(net, ballCollider);
                    Host.Trigger(target, ballCollider);
                }
            }
            Host.Run(1f, 0.05f);
            if (second % 20 == 0) System.Console.WriteLine(Hud(mode) + "| shots " + MyShootCalculator.shootcount + ", goals " + Shoot.goolscored);
        }
        Host.Run(1f);
        System.Console.WriteLine((TimeAttackMode.level_cleared ? "level cleared" : "level failed") + ": score "
            + mode.ObjScene_score.GetComponent<Text>().text + "| target " + mode.ObjScene_target.GetComponent<Text>().text);

        mode.Next();
        Host.Frame();
        System.Console.WriteLine("Next: loaded " + Application.loadedLevelName + ", level " + PlayerPrefs.GetInt("Level")
            + ", target " + PlayerPrefs.GetInt("TargetScore") + ", saved score " + PlayerPrefs.GetInt("PScore"));
    }
}
