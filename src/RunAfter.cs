using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a task after some seconds of game time, on behalf of an owner whose pending tasks can be
/// dropped.
/// </summary>
public class RunAfter : MonoBehaviour
{
    class Task
    {
        public GameObject owner;
        public System.Action task;
        public float seconds;
    }

    static RunAfter share;
    readonly List<Task> tasks = new List<Task>();

    public static void runAfter(GameObject owner, System.Action task, float seconds)
    {
        if (!share)
        {
            share = new GameObject("RunAfter").AddComponent<RunAfter>();
        }
        share.tasks.Add(new Task { owner = owner, task = task, seconds = seconds });
    }

    public static void removeTasks(GameObject owner)
    {
        if (share)
        {
            share.tasks.RemoveAll(t => t.owner == owner);
        }
    }

    // Update is called once per frame
    void Update()
    {
        foreach (Task t in tasks.ToArray())
        {
            t.seconds -= Time.deltaTime;
            if (t.seconds <= 0)
            {
                tasks.Remove(t);
                if (t.owner)
                {
                    t.task();
                }
            }
        }
    }
}
