// Stand-in for the engine: the plain value types, assets and components that the scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0)
                return target;
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * f, current.y + dy * f, current.z + dz * f);
        }

        // Equal when closer than 1e-5, as the engine compares positions.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return (x, y, z).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(float px, float py)
        {
            return px >= x && px < x + width && py >= y && py < y + height;
        }
    }

    public class Texture : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles { get; set; }
        public GUIStyle button { get; set; }
    }

    public class AudioSource : Behaviour
    {
    }

    public enum PlayMode
    {
        StopSameLayer,
        StopAll
    }

    public class Animation : Behaviour
    {
        // The clip that plays, or null.
        public string playing { get; private set; }

        /// <summary>
        /// Any name plays and true comes back, even without such a clip, unlike Unity, which
        /// returns false when it cannot play the name.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            playing = animation;
            return true;
        }

        public void Stop(string name)
        {
            if (playing == name)
                playing = null;
        }
    }

    /// <summary>
    /// Only four keys, numbered from zero, unlike Unity's KeyCode, which has many more members with
    /// fixed key-code values.
    /// </summary>
    public enum KeyCode
    {
        Escape,
        M,
        R,
        Z
    }

    public enum RuntimePlatform
    {
        WindowsWebPlayer,
        WindowsPlayer,
        OSXPlayer,
        LinuxPlayer
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow,
        Large
    }
}
