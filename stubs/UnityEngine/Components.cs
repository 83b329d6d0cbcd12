// Stand-in for Unity's sound, animation, physics, line and asset components: each keeps what the
// scripts asked of it (clips played, animator values, line points, velocity), so a run can see it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's sound, animation, line and physics components only record what scripts ask of them,
    /// such as the clips passed to PlayOneShot, animator values and line points; nothing is played
    /// or drawn.
    /// </summary>
    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Collider : Component { }
    public class Collision { }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public string state;

        public void SetInteger(string name, int value) { values[name] = value; }
        public void SetFloat(string name, float value) { values[name] = value; }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
        }
    }

    public class Animation : Behaviour
    {
        public readonly List<string> played = new List<string>();

        public void Play(string animation)
        {
            played.Add(animation);
        }
    }

    public class LineRenderer : Component
    {
        public Vector3[] positions = new Vector3[0];

        public void SetVertexCount(int count)
        {
            System.Array.Resize(ref positions, count);
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }
}
