using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests
{
    [Fact]
    public void TypewriterTypesALetterPerPauseWithItsSoundUnlessSkipped()
    {
        Scene.Open("1.Shoot");
        AutoTypeText typer = Scene.Add<AutoTypeText>();
        Text text = typer.gameObject.AddComponent<Text>();
        AudioSource audio = typer.gameObject.AddComponent<AudioSource>();
        text.text = "Goal";
        typer.sound = new AudioClip();
        Scene.On(typer);
        Host.Frame();
        Assert.Equal("G", text.text);
        Host.Run(0.6f);
        Assert.Equal("Goal", text.text);
        Assert.Contains(typer.sound, audio.played);
        typer.gameObject.SetActive(false);
        Scene.On(typer);
        Host.Run(1f);
        Assert.Equal("Goal", text.text);
        PlayerPrefs.SetInt("s", 1);
        AutoTypeText skipped = Scene.Add<AutoTypeText>();
        skipped.gameObject.AddComponent<Text>().text = "Goal";
        Scene.On(skipped);
        Host.Run(1f);
        Assert.Equal("", skipped.GetComponent<Text>().text);
    }

    [Fact]
    public void FlipbookLoopsItsSpritesOnePerStep()
    {
        Scene.Open("4.ShootAI");
        horsseanim flip = Scene.Add<horsseanim>();
        Image image = flip.gameObject.AddComponent<Image>();
        flip.tx = new[] { new Sprite(), new Sprite() };
        flip.speed = 0.5f;
        Scene.On(flip);
        Host.Frame();
        Assert.Same(flip.tx[0], image.sprite);
        Host.Run(0.5f);
        Assert.Same(flip.tx[1], image.sprite);
        Host.Run(0.5f);
        Assert.Same(flip.tx[0], image.sprite);
    }

    [Fact]
    public void PatrolGoesToTheFirstTargetThenTheSecondThenAgain()
    {
        Scene.Open("4.ShootAI");
        MoveAround walker = Scene.Add<MoveAround>();
        walker.target_one = new GameObject("one").transform;
        walker.target_two = new GameObject("two").transform;
        walker.target_one.position = new Vector3(10, 0, 0);
        walker.target_two.position = new Vector3(-10, 0, 0);
        walker.speed = 10;
        Scene.On(walker);
        Host.Run(1f);
        Assert.InRange(walker.transform.position.x, 8f, 10f);
        Host.Run(1.8f);
        Assert.InRange(walker.transform.position.x, -10f, -8f);
        Host.Run(1.8f);
        Assert.InRange(walker.transform.position.x, 8f, 10f);
    }

    [Fact]
    public void SpinnerTurnsCircleIsDrawnAndPositmanTakesTheBallOnce()
    {
        Scene.Open("4.ShootAI");
        rotationscript spin = Scene.On(Scene.Add<rotationscript>());
        spin.angle = 90;
        SongTimer circle = Scene.Add<SongTimer>();
        LineRenderer line = circle.gameObject.AddComponent<LineRenderer>();
        circle.ThetaScale = 0.25f;
        circle.radius = 2;
        Scene.On(circle);
        positman man = Scene.Add<positman>();
        man.ball = new GameObject("ball").transform;
        man.ball.position = new Vector3(1, 2, 3);
        Scene.On(man);
        Host.Frame();
        man.ball.position = new Vector3(5, 5, 5);
        Host.Frame();
        Assert.Equal("(0.0, -1.0, 0.0)", spin.transform.up.ToString());
        Assert.Equal(5, line.positions.Length);
        Assert.Equal(2f, line.positions[0].y, 3);
        Assert.Equal(2f, line.positions[3].x, 3);
        Assert.Equal("(1.0, 2.0, 3.0)", man.transform.position.ToString());
    }

    [Fact]
    public void KeptObjectsSurviveLoadsAndASecondSoundObjectGoes()
    {
        Scene.Open("splash");
        dontdestroy kept = Scene.On(Scene.Add<dontdestroy>());
        soundscript sound = Scene.On(Scene.Add<soundscript>());
        GameObject plain = new GameObject("plain");
        Application.LoadLevel("4.ShootAI");
        Host.Frame();
        Assert.True(kept.gameObject && sound.gameObject);
        Assert.False(plain);
        soundscript copy = Scene.On(Scene.Add<soundscript>());
        Host.Frame();
        Assert.False(copy.gameObject);
        Assert.True(sound.gameObject);
    }

    [Fact]
    public void LanguageIsStoredAndShown()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            Scene.Open("4.ShootAI");
            testing lang = Scene.Add<testing>();
            lang.abc = Scene.Text();
            Scene.On(lang);
            Host.Frame();
            Assert.Equal("French", PlayerPrefs.GetString("op_lng"));
            Assert.Equal("French", Scene.TextOf(lang.abc));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void AdsObjectLoadsABannerAndShowsItsInterstitialAtResultAndQuit()
    {
        Scene.Open("4.ShootAI");
        GoogleMobileAdsDemoScript ads = Scene.On(Scene.Add<GoogleMobileAdsDemoScript>("ads", "ads"));
        ads.requestbanner();
        ads.request_inter();
        Assert.True(ads.bannerView.loaded);
        Assert.Equal(GoogleMobileAds.Api.AdPosition.Bottom, ads.bannerView.position);
        ads.showwonad();
        ads.quitad();
        Assert.Equal(2, ads.interstitial.shown);
    }
}
