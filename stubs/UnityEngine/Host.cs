// Stand-in for Unity's player loop and physics, the part of the engine that a test or the example
// drives by hand: it runs frames, presses keys and the mouse, delivers trigger entries, and holds
// the scene build list and the screen size. Not part of Unity's API.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        internal static bool mouseDown, mouseUp;
        internal static double now;
        internal static int frame;
        internal static string pendingLevel;
        internal static AsyncOperation pendingLoad;
        internal static string[] scenes = new string[0];
        internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static readonly List<string> openedUrls = new List<string>();
        public static bool quit;

        // Empties the world and starts in the named scene: no objects, no prefs, time at 0.
        public static void Reset(string scene, params string[] buildList)
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            prefs.Clear();
            openedUrls.Clear();
            keysDown.Clear();
            keysUp.Clear();
            mouseDown = mouseUp = false;
            pendingLevel = null;
            quit = false;
            now = 0;
            Time.timeScale = 1;
            scenes = buildList;
            Application.loadedLevelName = scene;
            Application.loadedLevel = Array.IndexOf(scenes, scene);
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        // The key goes down (or up) in the next frame.
        public static void Key(KeyCode key, bool down = true)
        {
            (down ? keysDown : keysUp).Add(key);
        }

        // The left button goes down or up at a screen point (y from the bottom) in the next frame.
        public static void Mouse(bool down, float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            if (down) mouseDown = true;
            else mouseUp = true;
        }

        // What physics does when other enters target's trigger.
        public static void Trigger(GameObject target, Collider other)
        {
            foreach (Behaviour b in target.Behaviours())
                if (b.enabled) b.Send("OnTriggerEnter", other);
        }

        internal static List<GameObject> Live()
        {
            return objects.FindAll(go => go && go.activeSelf);
        }

        static List<Behaviour> Running()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject go in Live()) list.AddRange(go.Behaviours());
            return list.FindAll(b => b.enabled && b.awoken);
        }

        static bool Runs(Behaviour b)
        {
            return b && b.enabled && b.gameObject && b.gameObject.activeSelf;
        }

        public static void Frame(float seconds = 0.02f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (Behaviour b in Running())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    b.Send("Start");
                }
            foreach (Behaviour b in Running())
                if (b.started && Runs(b)) b.Send("Update");
            Resume(false);
            foreach (GameObject go in Live())
            {
                Rigidbody body = go.GetComponent<Rigidbody>();
                if (body) go.transform.position += body.velocity * Time.deltaTime;
            }
            GUI.drawn.Clear();
            foreach (Behaviour b in Running())
                if (b.started && Runs(b)) b.Send("OnGUI");
            Resume(true);
            keysDown.Clear();
            keysUp.Clear();
            mouseDown = mouseUp = false;
            foreach (Object o in doomed.ToArray()) Remove(o);
            doomed.Clear();
            if (pendingLevel != null) Load();
        }

        // Runs frames of the given step until that many seconds have passed.
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
                if (c.Due(endOfFrame)) c.Step();
            routines.RemoveAll(c => c.done || !c.owner);
        }

        static void Remove(Object o)
        {
            if (o is GameObject go)
            {
                go.SetActive(false);
                objects.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabled && c.gameObject.activeSelf) b.Send("OnDisable");
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        static void Load()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.kept) Remove(go);
            Application.loadedLevelName = pendingLevel;
            Application.loadedLevel = Array.IndexOf(scenes, pendingLevel);
            if (pendingLoad != null) pendingLoad.isDone = true;
            pendingLevel = null;
            pendingLoad = null;
        }
    }
}
