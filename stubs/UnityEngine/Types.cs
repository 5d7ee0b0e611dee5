// Stand-in for Unity's value types and built-in components: each keeps what it was last told, so a
// run can show it; nothing is drawn, played or simulated.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", this.x, this.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// Empty here, unlike Unity's Random, which has Range and value.
    /// </summary>
    public static class Random
    {
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// The clips played, oldest first.
        /// </summary>
        public readonly List<string> played = new List<string>();

        /// <summary>
        /// This only records the clip name, whereas Unity's Animation.Play returns a bool and plays
        /// nothing for a clip it lacks.
        /// </summary>
        public void Play(string animation)
        {
            this.played.Add(animation);
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;

        public void SetTrigger(string name)
        {
            this.lastTrigger = name;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class AudioSource : Behaviour
    {
    }

    public class Renderer : Component
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Camera : Behaviour
    {
    }

    /// <summary>
    /// Saved settings, kept in a plain file beside the run so they last across runs.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return SaveFile.Read(FileName).TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SaveFile.Write(FileName, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteKey(string key)
        {
            SaveFile.Write(FileName, key, null);
        }
    }
}
