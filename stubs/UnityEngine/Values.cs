// Stand-in for the engine (not the engine itself): the value types, assets and audio that the
// game's scripts use. Audio is not played: a sound prints the clip's name.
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

        public static Vector3 up => new Vector3(0, 1, 0);

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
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

        public bool Contains(float pointX, float pointY)
        {
            return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        /// <summary>
        /// Unity's yellow is (1, 0.92, 0.016, 1); this stub gives pure (1, 1, 0, 1).
        /// </summary>
        public static Color yellow => new Color(1, 1, 0, 1);
    }

    public class Texture : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// volumeScale is ignored here, while Unity scales the one-shot's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Engine.Print("sound " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
