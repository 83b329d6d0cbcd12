using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static StartApp.StartAppWrapper;

public class MenuTests
{
    [Fact]
    public void SplashInitsStartAppAndLoadsTheMenuAfterThreeSeconds()
    {
        Scene.Open("splash");
        int loaded = StartApp.StartAppWrapper.loaded;
        Scene.On(Scene.Add<waitMain>());
        Host.Frame();
        Assert.True(StartApp.StartAppWrapper.initialized);
        Assert.Equal(loaded + 1, StartApp.StartAppWrapper.loaded);
        Host.Run(2.9f);
        Assert.Equal("splash", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingScreenShowsItsStepsThenLoadsTheDemoOrItsScene()
    {
        GameObject[] s = Loading(0);
        Host.Run(2.1f);
        Assert.True(s[0].activeSelf && !s[1].activeSelf);
        Host.Run(3f);
        Assert.True(s[1].activeSelf && !s[2].activeSelf);
        Host.Run(3f);
        Assert.True(s[2].activeSelf);
        Host.Run(1.8f);
        Assert.Equal("loading", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("1.Shoot Demo", Application.loadedLevelName);
        Loading(1);
        Host.Run(10.1f);
        Assert.Equal("ModeScene", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingBarFillsOneTenthEachSecondThenLoadsLevelOne()
    {
        Scene.Open("bar");
        speeder bar = Scene.Add<speeder>();
        bar.LoadingBar = Scene.On(Scene.Add<Image>("bar"));
        Scene.On(bar);
        Host.Frame();
        bar.LoadLevel();
        Host.Run(0.5f);
        Assert.Equal(0f, bar.LoadingBar.fillAmount);
        Host.Run(0.6f);
        Assert.Equal(0.1f, bar.LoadingBar.fillAmount);
        Host.Run(9f);
        Assert.Equal(1f, bar.LoadingBar.fillAmount);
        Host.Run(0.8f);
        Assert.Equal("bar", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void WaitLoadsTheNextSceneInBuildOrderAfterTwoSeconds()
    {
        Scene.Open("splash");
        Scene.On(Scene.Add<wait>());
        Host.Run(1.9f);
        Assert.Equal("splash", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuTogglesSoundSlidesPanelsAndOpensLinks()
    {
        Scene.Open("4.ShootAI");
        MyMenu.i = 1;
        MyMenu m = Scene.Add<MyMenu>();
        m.SoundON = new GameObject("on");
        m.SoundOff = new GameObject("off");
        m.existPannel = Scene.Panel("exit");
        m.mainpannel = Scene.Panel("main");
        Scene.On(m);
        Host.Run(1.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
        Assert.Equal(530f, m.mainpannel.anchoredPosition3D.x);
        m.soundoff();
        Assert.True(AudioListener.pause && m.SoundON.activeSelf && !m.SoundOff.activeSelf);
        m.soundOn();
        Assert.False(AudioListener.pause || m.SoundON.activeSelf || !m.SoundOff.activeSelf);
        int ads = shown;
        Scene.Press();
        Host.Run(1.5f);
        Assert.Equal(ads + 1, shown);
        Assert.Equal(1245f, m.existPannel.anchoredPosition3D.x);
        m.no();
        Host.Run(1.5f);
        Assert.Equal(0f, m.existPannel.anchoredPosition3D.x);
        m.Rate();
        m.More();
        m.fb();
        m.twitter();
        Assert.Equal(4, Host.openedUrls.Count);
        m.yes();
        Assert.True(Host.quit);
        m.GameHelp();
        Host.Frame();
        Assert.Equal("1.Shoot Demo", Application.loadedLevelName);
    }

    [Fact]
    public void AdsMenuRequestsAdsShowsPanelsAndSharesThroughAChooser()
    {
        Scene.Open("4.ShootAI");
        GoogleMobileAdsDemoScript ads = Scene.On(Scene.Add<GoogleMobileAdsDemoScript>("ads", "ads"));
        mainmenu m = Scene.Add<mainmenu>();
        m.quitmenu = Hidden();
        m.ratepanel = Hidden();
        m.selectionpanel = Hidden();
        Scene.On(m);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("antyad"));
        Assert.True(ads.bannerView.loaded && ads.interstitial.IsLoaded());
        m.play();
        Assert.True(m.selectionpanel.activeSelf);
        m.back();
        Assert.False(m.selectionpanel.activeSelf);
        m.rate();
        Assert.True(m.ratepanel.activeSelf);
        m.quitmenue();
        Assert.Equal(1, ads.interstitial.shown);
        Assert.True(m.quitmenu.activeSelf);
        m.quitno();
        Assert.False(m.quitmenu.activeSelf);
        m.More();
        Assert.Single(Host.openedUrls);
        int n = AndroidJavaObject.calls.Count;
        m.share();
        Host.Frame();
        var c = AndroidJavaObject.calls.GetRange(n, AndroidJavaObject.calls.Count - n);
        Assert.Equal("android.content.Intent.setType(text/plain)", c[1]);
        Assert.StartsWith("android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, https://", c[3]);
        Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", c[5]);
        m.quit();
        Assert.True(Host.quit);
    }

    [Fact]
    public void StartScreenPlayLoadsModesAndEscapePanelCloses()
    {
        Scene.Open("start");
        Host.SetScreen(1000, 500);
        StartScene.i = 1;
        StartScene s = Scene.Add<StartScene>();
        s.skin = new GUISkin { customStyles = new GUIStyle[26] };
        GUIStyle panel = s.skin.customStyles[25] = new GUIStyle();
        Scene.On(s);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
        Scene.Press();
        Assert.Contains(GUI.drawn, d => d.style == panel);
        Click(300, 285);
        Host.Frame();
        Assert.DoesNotContain(GUI.drawn, d => d.style == panel);
        Click(850, 225);
        Assert.Equal("ModeScene", Application.loadedLevelName);
        Host.SetScreen(1280, 720);
    }

    [Fact]
    public void EscapeInModeSceneGoesBackAndShowsAStartAppAd()
    {
        Scene.Open("ModeScene");
        int ads = shown, asked = loaded;
        Scene.On(Scene.Add<GameBackMenu>());
        Scene.On(Scene.Add<WaitAds>());
        Scene.Press();
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
        Assert.Equal(ads + 1, shown);
        Assert.Equal(asked + 1, loaded);
    }

    [Fact]
    public void BannersGoUpAndBackRemovesThemAndLoadsLevelZero()
    {
        Scene.Open("ModeScene");
        Host.SetScreen(600, 1000);
        banners.Clear();
        Scene.On(Scene.Add<Banners>());
        Host.Frame();
        Assert.Equal(BannerType.STANDARD, banners[BannerPosition.BOTTOM]);
        Assert.Equal(BannerType.THREED, banners[BannerPosition.TOP]);
        Assert.Equal(50, GUI.drawn[0].style.fontSize);
        Host.SetScreen(1280, 720);
        Host.Frame();
        Assert.Equal(60, GUI.drawn[0].style.fontSize);
        Click(640, 360);
        Assert.Empty(banners);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void LockedModesShowTheLockAndAPickGoesToCountrySelect()
    {
        GameMode g = Modes();
        Host.Frame();
        Assert.Same(g.lockImgArcade, g.Levelsbutton[0].image.sprite);
        Assert.False(g.Levelsbutton[0].enabled);
        Assert.True(g.Levelsbutton[1].enabled);
        Assert.Same(g.lockImgDontMiss, g.Levelsbutton[2].image.sprite);
        g.LoadScene("arcade");
        Host.Frame();
        Assert.Equal("countryselect", Application.loadedLevelName);
        Assert.Equal("arcade", GameMode.levelname);
        Modes();
        Scene.Press();
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void CountrySelectStartsOnBrazilAndOkStartsTheArcade()
    {
        PurchasingMenu p = Countries();
        Assert.Equal("Brazil", Scene.TextOf(p.ObjCountry));
        Assert.Same(p.lockImgArcade[0], p.Levelsbutton.image.sprite);
        p.right();
        Assert.Equal("Argentina", Scene.TextOf(p.ObjCountry));
        p.left();
        Assert.Equal("Brazil", Scene.TextOf(p.ObjCountry));
        p.right();
        GameMode.levelname = "arcade";
        DemoShoot.iswall = true;
        Shoot.playerchances = 0;
        PlayerPrefs.SetInt("s1", 1); // the last arcade's intro was dismissed
        p.OKGo();
        Host.Frame();
        Assert.Equal("1.Shoot arcade", Application.loadedLevelName);
        Assert.Equal(10, Shoot.playerchances);
        Assert.Equal(1, PlayerPrefs.GetInt("ar"));
        Assert.Equal(0, PlayerPrefs.GetInt("s1"));
        Assert.False(DemoShoot.iswall);
        Assert.Equal("Argentina", Scene.TextOf(Countries(false).ObjCountry));
        Assert.Equal(1, PlayerPrefs.GetInt("ar"));
        Scene.Press();
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }

    [Fact]
    public void SkinPickStoresItsIndexShowsAnAdAndLoadsLevelTwo()
    {
        Scene.Open("skins");
        changeskin c = Scene.Add<changeskin>();
        c.img = Sprites(39);
        c.images = new[] { Btn().gameObject, Btn().gameObject, Btn().gameObject };
        c.loadingsecene = Hidden();
        Scene.On(c);
        Host.Frame();
        Assert.Same(c.img[2], c.images[2].GetComponent<Image>().sprite);
        c.next();
        c.next();
        c.previous();
        Assert.Same(c.img[3], c.images[0].GetComponent<Image>().sprite);
        int ads = Advertisement.shown.Count;
        c.imgae2_click();
        Assert.Equal(4, PlayerPrefs.GetInt("color"));
        Assert.Equal(ads + 1, Advertisement.shown.Count);
        Assert.True(c.loadingsecene.activeSelf);
        Host.Run(3.9f);
        Assert.Equal("skins", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("ModeScene", Application.loadedLevelName);
    }

    [Fact]
    public void CountryStepsStopAtBrazilOnTheLeftAndAtNotFoundPastUsa()
    {
        PurchasingMenu p = Countries();
        p.left();
        Assert.Equal("Brazil", Scene.TextOf(p.ObjCountry));
        Assert.Equal(0, PlayerPrefs.GetInt("country"));
        for (int i = 0; i < 38; i++) p.right();
        Assert.Equal("USA", Scene.TextOf(p.ObjCountry));
        p.right();
        p.right();
        Assert.Equal("NOT FOUND", Scene.TextOf(p.ObjCountry));
        Assert.Same(p.lockImgArcade[39], p.Levelsbutton.image.sprite);
        Assert.Equal(39, PlayerPrefs.GetInt("country"));
    }

    static GameObject[] Loading(int gameStart)
    {
        Scene.Open("loading");
        PlayerPrefs.SetInt("GameStart", gameStart);
        LoadingScene_main l = Scene.Add<LoadingScene_main>();
        GameObject[] s = { l.s1 = new GameObject("s1"), l.s2 = new GameObject("s2"), l.s3 = new GameObject("s3") };
        typeof(LoadingScene_main).GetField("scene", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(l, 2);
        Scene.On(l);
        return s;
    }

    static GameMode Modes()
    {
        Scene.Open("ModeScene");
        PlayerPrefs.SetInt("timergame", 1);
        GameMode g = Scene.Add<GameMode>();
        g.lockImgArcade = new Sprite();
        g.lockImgDontMiss = new Sprite();
        g.Levelsbutton = new[] { Btn(), Btn(), Btn() };
        return Scene.On(g);
    }

    // Opened afresh, or visited again with the saved keys kept.
    static PurchasingMenu Countries(bool fresh = true)
    {
        if (fresh) Scene.Open("countryselect");
        PurchasingMenu p = Scene.Add<PurchasingMenu>();
        p.ObjCountry = Scene.Text("country");
        p.lockImgArcade = Sprites(40);
        p.Levelsbutton = Btn();
        Scene.On(p);
        Host.Frame();
        return p;
    }

    static Button Btn()
    {
        GameObject go = new GameObject("button");
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    static Sprite[] Sprites(int n)
    {
        Sprite[] s = new Sprite[n];
        for (int i = 0; i < n; i++) s[i] = new Sprite();
        return s;
    }

    static GameObject Hidden()
    {
        GameObject go = new GameObject("panel");
        go.SetActive(false);
        return go;
    }

    static void Click(float x, float y)
    {
        Host.Mouse(true, x, y);
        Host.Frame();
        Host.Mouse(false, x, y);
        Host.Frame();
    }
}
