using UnityEngine;
using UnityEngine.UI;

// The engine's and the game's statics are shared, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene's objects the way a scene file holds them: a component goes on an inactive
/// object, its fields are set, then On() activates it (Awake, OnEnable; Start comes with a frame).
/// </summary>
static class Scene
{
    public static readonly string[] Build = { "splash", "4.ShootAI", "ModeScene", "countryselect", "1.Shoot",
        "1.Shoot arcade", "1.Shoot _timer", "1.Shoot _dontmiss", "1.Shoot Demo", "1.shoot" };

    public static void Open(string scene)
    {
        Host.Reset(scene, Build);
    }

    public static T Add<T>(string name = "object", string tag = "Untagged") where T : Component
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    public static T On<T>(T component) where T : Component
    {
        component.gameObject.SetActive(true);
        return component;
    }

    public static GameObject Text(string name = "text")
    {
        return On(Add<Text>(name)).gameObject;
    }

    public static string TextOf(GameObject go)
    {
        return go.GetComponent<Text>().text;
    }

    public static RectTransform Panel(string name = "panel")
    {
        return new GameObject(name).AddComponent<RectTransform>();
    }

    public static void Press(KeyCode key = KeyCode.Escape)
    {
        Host.Key(key);
        Host.Frame();
    }

    // A swipe on the screen from one point to another, a frame each.
    public static void Swipe(float x0, float y0, float x1, float y1)
    {
        Host.Mouse(true, x0, y0);
        Host.Frame();
        Host.Mouse(false, x1, y1);
        Host.Frame();
    }
}
